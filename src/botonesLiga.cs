/*
 * Handles the league screen's buttons: picking and confirming a character, playing a match,
 * closing a season, buying an extra match or an earlier next match, and opening or closing the
 * shop and menus. Each handler plays a click through the Sonidos object. It then either changes
 * progress through DB and loads a scene, or instantiates or destroys panels found by tag under the
 * Canvas. The chosen index travels from the botonN handlers to botonConfirmar through a static
 * field. Season rewards reuse ControladorLiga.divisiones so they match what
 * comprobarLigaCompletada showed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class botonesLiga : MonoBehaviour
{
    /// <summary>
    /// Static, so the index set by a botonN handler is shared with whichever botonesLiga instance
    /// later runs botonConfirmar.
    /// </summary>
    public static int idPersonajeSeleccionado = 0;
    public GameObject confirmarPersonaje;
    public GameObject menuTienda;
    public GameObject menuSeleccionPersonaje;
    public GameObject tiendaEnergia;
    /// <summary>
    /// Holds the same array object as ControladorLiga.divisiones, not a copy, so both read
    /// identical thresholds.
    /// </summary>
    int[,] divisiones = ControladorLiga.divisiones;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens a confirmation panel showing character 0's sprite from ControladorLiga.personajes.
    /// Because the second argument to SetParent is false, the panel keeps local position (0,0,0)
    /// inside the Canvas. When DB.miJugadorActual() is 100 the pay notice is removed, since
    /// botonConfirmar charges only below 100.
    /// </summary>
    public void boton0()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 0;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];


        if (DB.miJugadorActual() == 100)
        {
                Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    /// <summary>
    /// Same steps as boton0 for index 1; boton2 to boton10 repeat them for their own index, which
    /// must exist in personajes.
    /// </summary>
    public void boton1()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 1;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton2()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 2;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton3()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 3;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton4()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 4;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton5()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 5;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton6()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 6;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton7()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 7;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton8()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 8;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    public void boton9()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 9;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }
    }
    /// <summary>
    /// Highest index offered, so personajes needs at least 11 sprites.
    /// </summary>
    public void boton10()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        idPersonajeSeleccionado = 10;

        GameObject confirmacion = Instantiate(confirmarPersonaje, new Vector3(0, 0, 0), Quaternion.identity);
        confirmacion.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[idPersonajeSeleccionado];

        if (DB.miJugadorActual() == 100)
        {
            Destroy(GameObject.Find("Text_pagarParaCambioPersonaje"));

        }


    }

    /// <summary>
    /// Closes only the confirmation panel, leaving the selection menu open for another pick.
    /// </summary>
    public void botonCancelar()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        Destroy(GameObject.FindGameObjectWithTag("ConfirmarPersonaje"));
    }

    /// <summary>
    /// Closes the selection menu without changing the saved character.
    /// </summary>
    public void salirMenuSeleccionPersonaje()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        Destroy(GameObject.FindGameObjectWithTag("SeleccionarPersonaje"));
    }

    /// <summary>
    /// Applies the pending pick. 50 coins are taken only when a character is already set (value
    /// below 100) and the balance is at least 50, so the first pick is free. Labels are refreshed
    /// before the choice is saved, the portrait is reloaded from DB to show what was stored, and
    /// both panels are closed.
    /// </summary>
    public void botonConfirmar()
    {

        if (DB.miJugadorActual() < 100 && DB.getCoins() >= 50)
        {
            // Charges by passing a negative amount to DB.setCoins.
            DB.setCoins(-50);


        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");

        foreach (GameObject c in coins)
        {
            c.GetComponent<Text>().text = DB.getCoins().ToString();
        }

        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        DB.miJugadorLiga(idPersonajeSeleccionado);

        GameObject.FindGameObjectWithTag("MiJugadorActual").GetComponent<Image>().sprite = GameObject.Find("ControladorLiga").GetComponent<ControladorLiga>().personajes[DB.miJugadorActual()];

        Destroy(GameObject.FindGameObjectWithTag("ConfirmarPersonaje"));
        Destroy(GameObject.FindGameObjectWithTag("SeleccionarPersonaje"));

    }
    /// <summary>
    /// Unless Energia.bloquearPartidas is set, spends one remaining match, stamps the next-match
    /// time and loads the match scene; otherwise it opens the energy shop.
    /// </summary>
    public void botonJugarPartido()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        if (!Energia.bloquearPartidas)
        {
            DB.setPartidosRestantes(-1);
            DB.setFechaSiguientePartido();

            SceneManager.LoadScene("Game-c#");
        }
        else
        {
            // Any open energy shop is removed first so only one copy sits on the Canvas.
            Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));
            GameObject tienda = Instantiate(tiendaEnergia, new Vector3(tiendaEnergia.transform.position.x, tiendaEnergia.transform.position.y, 0), Quaternion.identity);
            tienda.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }

    }

    /// <summary>
    /// Pays and applies the result comprobarLigaCompletada showed, testing the same thresholds from
    /// the title down. Rewards use the division just played, read before any division change:
    /// division 3 (14, 20, 23, 500) with 21 points earns 250 coins and moves to division 2. Each
    /// branch resets matches and points and reloads MenuLiga so ControladorLiga rebuilds the
    /// screen.
    /// </summary>
    public void botonSiguienteTemporada()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        // Extra-match pricing restarts from zero every season.
        DB.resetPartidosExtraJugados();

        if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 2])
        {
            Destroy(GameObject.FindGameObjectWithTag("MenuFinLiga"));

            DB.setCoins(divisiones[DB.getDivisionActual() - 1, 3]);

            DB.resetPartidosRestantes();
            DB.resetPuntosLiga();

            // Only the title branch counts a league won.
            DB.SumarUnaLigaGanada();

            // Lower numbers are higher divisions, and division 1 cannot rise further.
            if (DB.getDivisionActual() > 1)
                DB.setDivisionActual(-1);

            SceneManager.LoadScene("MenuLiga");
        }
        else if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 1])
        {
            Destroy(GameObject.FindGameObjectWithTag("MenuFinLiga"));

            DB.setCoins(divisiones[DB.getDivisionActual() - 1, 3] / 2);

            DB.resetPartidosRestantes();
            DB.resetPuntosLiga();

            if (DB.getDivisionActual() > 1)
                DB.setDivisionActual(-1);

            SceneManager.LoadScene("MenuLiga");


        }
        else if (DB.getPuntosLiga() >= divisiones[DB.getDivisionActual() - 1, 0])
        {

            Destroy(GameObject.FindGameObjectWithTag("MenuFinLiga"));

            // Division 10 pays nothing for holding, matching the 0 shown on its panel.
            if ((DB.getDivisionActual() < 10))
                DB.setCoins(divisiones[DB.getDivisionActual() - 1, 3] / 3);


            DB.resetPartidosRestantes();
            DB.resetPuntosLiga();

            SceneManager.LoadScene("MenuLiga");

        }

        else
        {

            Destroy(GameObject.FindGameObjectWithTag("MenuFinLiga"));

            // Relegation always pays a flat 20 coins.
            DB.setCoins(20);

            DB.resetPartidosRestantes();
            DB.resetPuntosLiga();

            // Moves down one division, stopping at 10.
            if ((DB.getDivisionActual() < 10))
                DB.setDivisionActual(1);

            SceneManager.LoadScene("MenuLiga");



        }
    }

    /// <summary>
    /// Sells one more match for 200 times the extras already bought, so the first is free, the
    /// second costs 200 and the third 400. The price is charged before the count is raised. A match
    /// is added, the next-match time is reset and MenuLiga is reloaded; if coins are short, the
    /// shop opens instead.
    /// </summary>
    public void botonPartidoExtra()
    {
        if (DB.getCoins() >= (200 * DB.getPartidosExtraJugados()))
        {
            GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
            Destroy(GameObject.FindGameObjectWithTag("MenuFinLiga"));

            DB.setPartidosRestantes(1);
            DB.setCoins(-1 * (200 * DB.getPartidosExtraJugados()));
            DB.setPartidosExtraJugados(1);

            DB.reiniciarFechaSiguientePartido();

            SceneManager.LoadScene("MenuLiga");
        }
        else
            abrirTienda();
    }

    /// <summary>
    /// Returns to the main menu scene.
    /// </summary>
    public void botonMainMenu()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        SceneManager.LoadScene("Menu-c#");
    }

    /// <summary>
    /// Closes the shop panel found by the Tienda tag.
    /// </summary>
    public void botonCerrarTienda()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        Destroy(GameObject.FindGameObjectWithTag("Tienda"));
    }

    /// <summary>
    /// Removes any open shop before making a new one, so repeated calls never stack panels;
    /// purchases short of coins also land here.
    /// </summary>
    public void abrirTienda()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        Destroy(GameObject.FindGameObjectWithTag("Tienda"));
        GameObject tienda = Instantiate(menuTienda, new Vector3(menuTienda.transform.position.x, menuTienda.transform.position.y, 0), Quaternion.identity);
        tienda.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
    }

    /// <summary>
    /// Buys an immediate next match at tiempoEntrePartidos.precioAdelantarTiempo. It charges the
    /// price, removes the purchase button, resets the next-match time and refreshes every coin
    /// label; if coins are short, it opens the shop.
    /// </summary>
    public void comprarTiempoSiguientePartido()
    {

        if (DB.getCoins() >= tiempoEntrePartidos.precioAdelantarTiempo)
        {
            GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
            DB.setCoins(-tiempoEntrePartidos.precioAdelantarTiempo);
            Destroy(GameObject.Find("Button_TiempoSiguientePartido"));
            GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
            DB.reiniciarFechaSiguientePartido();

            foreach(GameObject c in coins)
            {
                c.GetComponent<Text>().text = DB.getCoins().ToString();
            }
        }
        else
            abrirTienda();

        
    }

    /// <summary>
    /// Opens the selection menu with its exit button kept, unlike the forced pick in
    /// ControladorLiga.Start.
    /// </summary>
    public void botonCambiarPersonaje()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        GameObject tienda = Instantiate(menuSeleccionPersonaje, new Vector3(menuSeleccionPersonaje.transform.position.x, menuSeleccionPersonaje.transform.position.y, 0), Quaternion.identity);
        tienda.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
    }


}
