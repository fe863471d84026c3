/*
 * Drives a six-segment energy display from a single stored target date, which is read from DB and
 * parsed on every physics step. The time left until that date picks how many bars are lit, one bar
 * per 15 minutes, and sets a countdown to the next bar. Two static flags expose whether play is
 * blocked and whether buying energy is blocked. When 1 h 31 min or more remains, control goes to
 * DB through setGanarUnaBarraEnergia instead of redrawing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Energia : MonoBehaviour {
    /// <summary>
    /// Six entries are expected, indexed 0 to 5. Bar 0 stays lit longest and bar 5 is the first to
    /// dim.
    /// </summary>
    public GameObject[] barraEnergia;
    /// <summary>
    /// True only while the stored date has passed, which is the state with all six bars lit.
    /// </summary>
    public static bool bloquearComprarEnergia;
    /// <summary>
    /// Both colours are the same red, and only the alpha differs: 255 for a lit bar and 100 for a
    /// dimmed one.
    /// </summary>
    Color32 barraEncendida = new Color32(244, 32, 46,255);
    Color32 barraApagada = new Color32(244, 32, 46,100);
    DateTime FechaBarrasEnergia;
    /// <summary>
    /// DateTime.Parse throws FormatException if the stored text is not a readable date.
    /// </summary>
    void Awake()
    {
        FechaBarrasEnergia = DateTime.Parse(DB.getFechaBarrasEnergia());
    }

	void Start () {

	}
    /// <summary>
    /// Set true only in the zero-bars branch, from 1 h 15 min to 1 h 30 min left. Every other
    /// drawing branch clears it.
    /// </summary>
    public static bool bloquearPartidas = false;
    void FixedUpdate()
    {
        FechaBarrasEnergia = DateTime.Parse(DB.getFechaBarrasEnergia());
        DateTime FechaActual = System.DateTime.Now;
        // Positive while the date is ahead. With 40 minutes left, TotalHours is under 1 and Minutes 40, so
        // three bars are lit. A day or more left falls to the last branch.
        TimeSpan diferencia = FechaBarrasEnergia.Subtract(FechaActual);
        // This default text uses only the hours component. Every drawing branch below overwrites
        // it, so it remains only when the last branch runs.
        GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = diferencia.Hours + ":" + diferencia.Minutes + ":" + diferencia.Seconds;
        if(FechaActual>=FechaBarrasEnergia)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = true;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraEncendida;
            barraEnergia[2].GetComponent<Image>().color = barraEncendida;
            barraEnergia[3].GetComponent<Image>().color = barraEncendida;
            barraEnergia[4].GetComponent<Image>().color = barraEncendida;
            barraEnergia[5].GetComponent<Image>().color = barraEncendida;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = string.Empty;
        }else if((int)diferencia.TotalHours==0 && diferencia.Minutes<15)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraEncendida;
            barraEnergia[2].GetComponent<Image>().color = barraEncendida;
            barraEnergia[3].GetComponent<Image>().color = barraEncendida;
            barraEnergia[4].GetComponent<Image>().color = barraEncendida;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = diferencia.Minutes + ":" + diferencia.Seconds;
        }else if((int)diferencia.TotalHours==0 && diferencia.Minutes<30)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraEncendida;
            barraEnergia[2].GetComponent<Image>().color = barraEncendida;
            barraEnergia[3].GetComponent<Image>().color = barraEncendida;
            barraEnergia[4].GetComponent<Image>().color = barraApagada;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = (diferencia.Minutes-15)+ ":" + diferencia.Seconds;
        }else if((int)diferencia.TotalHours==0 && diferencia.Minutes<45)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraEncendida;
            barraEnergia[2].GetComponent<Image>().color = barraEncendida;
            barraEnergia[3].GetComponent<Image>().color = barraApagada;
            barraEnergia[4].GetComponent<Image>().color = barraApagada;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = (diferencia.Minutes-30)+ ":" + diferencia.Seconds;
        }else if((int)diferencia.TotalHours==0 && diferencia.Minutes<60)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraEncendida;
            barraEnergia[2].GetComponent<Image>().color = barraApagada;
            barraEnergia[3].GetComponent<Image>().color = barraApagada;
            barraEnergia[4].GetComponent<Image>().color = barraApagada;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = (diferencia.Minutes-45)+ ":" + diferencia.Seconds;
        }else if((int)diferencia.TotalHours==1 && diferencia.Minutes<15)
        {
            bloquearPartidas = false;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraEncendida;
            barraEnergia[1].GetComponent<Image>().color = barraApagada;
            barraEnergia[2].GetComponent<Image>().color = barraApagada;
            barraEnergia[3].GetComponent<Image>().color = barraApagada;
            barraEnergia[4].GetComponent<Image>().color = barraApagada;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = diferencia.Minutes+ ":" + diferencia.Seconds;
        }else if((int)diferencia.TotalHours==1 && diferencia.Minutes<=30)
        {
            bloquearPartidas = true;
            bloquearComprarEnergia = false;
            barraEnergia[0].GetComponent<Image>().color = barraApagada;
            barraEnergia[1].GetComponent<Image>().color = barraApagada;
            barraEnergia[2].GetComponent<Image>().color = barraApagada;
            barraEnergia[3].GetComponent<Image>().color = barraApagada;
            barraEnergia[4].GetComponent<Image>().color = barraApagada;
            barraEnergia[5].GetComponent<Image>().color = barraApagada;
            GameObject.Find("Text_tiempoSiguienteBarra").GetComponent<Text>().text = (diferencia.Minutes-15)+ ":" + diferencia.Seconds;
        }else 
        {
            // Reached when no drawing branch matches, so the bars and flags keep the values from
            // the previous step.
            DB.setGanarUnaBarraEnergia();
        }

    }

}
