/*
 * Builds the league screen from the progress that DB holds. On Start it either forces a character
 * pick or shows the current portrait, then fills the division, matches-left, points and coin
 * labels. It also draws a 30-bar points meter coloured by the current division's thresholds. It
 * then calls comprobarLigaCompletada, which overlays an end-of-season panel chosen by the same
 * thresholds and shows what that tier pays. The static divisiones table is shared with
 * botonesLiga, which credits those coins and moves the division, so both must read its columns the
 * same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorLiga : MonoBehaviour
{

    /// <summary>
    /// Character sprites indexed by the value DB.miJugadorActual() returns; botonesLiga also reads
    /// this array through the object named ControladorLiga.
    /// </summary>
    public Sprite[] personajes;
    /// <summary>
    /// Meter bars. Start touches indices 0 to 29, so at least 30 must be assigned, and bar k stands
    /// for the (k+1)th point.
    /// </summary>
    public GameObject[] barras;
    /// <summary>
    /// Prefabs of the four end-of-season panels, from relegation to title, that
    /// comprobarLigaCompletada instantiates under the Canvas.
    /// </summary>
    public GameObject ligaDescenso;
    public GameObject ligaPermanencia;
    public GameObject ligaAscenso;
    public GameObject ligaTitulo;
    public GameObject menuSeleccionPersonaje;
    /// <summary>
    /// Set true when the league screen starts; being static, it stays readable from other scripts
    /// after this object is gone.
    /// </summary>
    public static bool estoyEnLiga = false;

    /// <summary>
    /// Meter tiers: red below holding, orange from holding, green from promotion and gold from the
    /// title threshold.
    /// </summary>
    Color32 ColorRojo=new Color32(211, 77, 63, 255);
    Color32 ColorNaranja = new Color32(255, 140, 0, 255);
    Color32 ColorVerde = new Color32(9, 214, 70, 255);
    Color32 ColorDorado = new Color32(211, 175, 55, 255);
    /// <summary>
    /// One row per division, with row index equal to division minus 1. The columns are the points
    /// needed to hold, to be promoted and to win the title, then the full coin reward. Division 1
    /// is the top row. Division 10 holds with 0 points, so its relegation branch is never reached.
    /// </summary>
    public static int[,] divisiones = new int[,] { { 16, 23, 26, 600 }, { 15, 21, 24, 550 }, { 14, 20, 23, 500 }, { 12, 18, 20, 450 }, { 10, 16, 19, 400 }, { 10, 16, 19, 350 }, { 8, 14, 17, 300 }, { 8, 12, 15, 250 }, { 6, 10, 13, 150 }, { 0, 9, 12, 100 } };


    // Use this for initialization
    void Start()
    {

        Debug.Log(DB.getPuntosLiga());
        estoyEnLiga = true;

        // A value of 100 opens the character menu and deletes its exit button, so a pick must be
        // made first; any other value indexes personajes directly.
        if (DB.miJugadorActual() == 100)
        {
            GameObject tienda = Instantiate(menuSeleccionPersonaje, new Vector3(menuSeleccionPersonaje.transform.position.x, menuSeleccionPersonaje.transform.position.y, 0), Quaternion.identity);
            tienda.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
            Destroy(GameObject.Find("Button_salirMenuSeleccionPersonaje"));
        }
        else
        {
            GameObject.FindGameObjectWithTag("MiJugadorActual").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[DB.miJugadorActual()];
        }

        
            GameObject.Find("Text_divisionActual").GetComponent<Text>().text = DB.getDivisionActual().ToString();
        GameObject.Find("Text_partidosRestantes").GetComponent<Text>().text = DB.getPartidosRestantes().ToString();
        GameObject.Find("Text_puntosLiga").GetComponent<Text>().text = "Points: " + DB.getPuntosLiga().ToString();
        GameObject.Find("Text_coins").GetComponent<Text>().text = DB.getCoins().ToString();

        // Every threshold label reads row division minus 1, the same row used for the meter and
        // the result panel.
        GameObject.Find("Text_permanencia").GetComponent<Text>().text = "Holding: " + divisiones[DB.getDivisionActual() - 1, 0].ToString();
        GameObject.Find("Text_ascenso").GetComponent<Text>().text = "Promotion: " + divisiones[DB.getDivisionActual() - 1, 1].ToString();
        GameObject.Find("Text_titulo").GetComponent<Text>().text = "Champion: " + divisiones[DB.getDivisionActual() - 1, 2].ToString();

        // Dims every bar instantly (duration 0) so the bars lit next stand out.
        for (int i = 0; i < 30; i++)
        {

            barras[i].GetComponent<Image>().CrossFadeAlpha(0.15f, 0, true);

        }

        // Lights one bar per point with growing fade times of 1, 1.3, 1.6 s and so on, so with 3
        // points the third bar finishes last, at 1.6 s.
        float f = 1;
        for (int i = 0; i < DB.getPuntosLiga(); i++)
        {
            barras[i].GetComponent<Image>().CrossFadeAlpha(1, f, true);
            f += 0.3f;
        }

        // Tiers are tested from the highest threshold to the lowest, so the lowest matching tier
        // wins. In division 1 (16, 23, 26) bars 0-15 become red, 16-22 orange, 23-25 green and
        // 26-29 gold.
        int division = DB.getDivisionActual() - 1;
        for (int i = 0; i < 30; i++)
        {
            if (i >= divisiones[division, 2])
            {
                barras[i].GetComponent<Image>().color = ColorDorado;
            }

            if (i < divisiones[division, 2])
            {
                barras[i].GetComponent<Image>().color = ColorVerde;
            }
            if (i < divisiones[division, 1])
            {
                barras[i].GetComponent<Image>().color = ColorNaranja;
            }
            if (i < divisiones[division, 0])
            {
                barras[i].GetComponent<Image>().color = ColorRojo;
            }

        }

        // Recolours the bar that reaches each threshold with the tier it opens, so division 1 ends
        // as red 0-14, orange 15-21, green 22-24 and gold 25-29. Division 10's holding threshold
        // of 0 would give index -1, so its bar 0 is set red instead.
        barras[divisiones[division, 2] - 1].GetComponent<Image>().color = ColorDorado;
        barras[divisiones[division, 1] - 1].GetComponent<Image>().color = ColorVerde;
        if (division == 9)
            barras[0].GetComponent<Image>().color = ColorRojo;
        else
            barras[divisiones[division, 0] - 1].GetComponent<Image>().color = ColorNaranja;

        // Runs after the meter is drawn so that a result panel appears on top as soon as the
        // screen opens.
        comprobarLigaCompletada();
    }

    /// <summary>
    /// Only displays the season result; botonesLiga.botonSiguienteTemporada credits the same
    /// amounts using the same tiers.
    /// </summary>
    public void comprobarLigaCompletada()
    {

        // With no matches left, the highest threshold reached picks the panel. The reward column
        // is paid in full, halved or cut to a third, so division 3 (reward 500) shows 500, 250 or
        // 166, and relegation always shows 20.
        if (DB.getPartidosRestantes() <= 0)
        {
            if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 2])
            {
                GameObject liga = Instantiate(ligaTitulo, new Vector3(ligaTitulo.transform.position.x, ligaTitulo.transform.position.y, 0), Quaternion.identity);
                liga.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
                // The label is searched by name only after the panel is parented, so a
                // Text_CoinsGanadas inside the new panel can be found.
                GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = (divisiones[DB.getDivisionActual() - 1, 3]).ToString();

            }
            else if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 1])
            {

                GameObject liga = Instantiate(ligaAscenso, new Vector3(ligaAscenso.transform.position.x, ligaAscenso.transform.position.y, 0), Quaternion.identity);
                liga.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
                GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = (divisiones[DB.getDivisionActual() - 1, 3]/2).ToString();



            }
            else if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 0])
            {

                GameObject liga = Instantiate(ligaPermanencia, new Vector3(ligaPermanencia.transform.position.x, ligaPermanencia.transform.position.y, 0), Quaternion.identity);
                liga.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
                // Holding in division 10 shows 0, matching botonSiguienteTemporada, which credits
                // nothing there.
                if (DB.getDivisionActual() < 10)
                    GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = (divisiones[DB.getDivisionActual() - 1, 3]/3).ToString();
                else
                    GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = "0";

            }


            else
            {
                GameObject liga = Instantiate(ligaDescenso, new Vector3(ligaDescenso.transform.position.x, ligaDescenso.transform.position.y, 0), Quaternion.identity);
                liga.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
                GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = "20";

            }

            // Every object tagged Text_coins shows the balance, so all copies are refreshed,
            // including any in the new panel.
            GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");


            foreach (GameObject c in coins)
            {
                c.GetComponent<Text>().text = DB.getCoins().ToString();
            }

            // Shows the price of the next extra match: 200 times the extra matches already played
            // this season.
            GameObject.Find("Text_extraMatch").GetComponent<Text>().text = "" + 200 * DB.getPartidosExtraJugados();

          }


        else if (DB.getPuntosLiga()>= divisiones[DB.getDivisionActual() - 1, 2])
        {
            GameObject liga = Instantiate(ligaTitulo, new Vector3(ligaTitulo.transform.position.x, ligaTitulo.transform.position.y, 0), Quaternion.identity);
            liga.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
            GameObject.Find("Text_CoinsGanadas").GetComponent<Text>().text = (divisiones[DB.getDivisionActual() - 1, 3]).ToString();

        }


    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the imagenX2 object is removed as soon as
        // DB.getDuplicadorMonedas() returns 0.
        if (DB.getDuplicadorMonedas() == 0)
            Destroy(GameObject.FindGameObjectWithTag("imagenX2"));
    }

}
