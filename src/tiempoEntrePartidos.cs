/*
 * Shows a countdown in minutes:seconds to the next league match stored by DB, and the price shown
 * in Text_adelantarTiempo. It removes the wait button once the time is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class tiempoEntrePartidos : MonoBehaviour {

	private DateTime FechaSiguientePartido;
	public static int precioAdelantarTiempo;

	/// <summary>
	/// The target time is read once, so later changes to the stored date are not seen until the
	/// scene reloads.
	/// </summary>
	void Awake(){
		// guardamos la fecha del proximo partido
		FechaSiguientePartido = DateTime.Parse(DB.getFechaSiguientePartido());
	}
	// Use this for initialization
	void Start () {
			
	}

	void FixedUpdate(){
		// cogemos la fecha actual
		DateTime fechaHoy = DateTime.Now;
		TimeSpan tiempoEntreFechas;
		tiempoEntreFechas = FechaSiguientePartido.Subtract(fechaHoy);
		if (fechaHoy <= FechaSiguientePartido) {
			// Seconds under 10 get a leading zero, so 4 min 7 s shows as 4:07.
			if (tiempoEntreFechas.Seconds >= 10) {
				GameObject.Find ("Text_tiempoEntrePartidos").GetComponent<Text> ().text = tiempoEntreFechas.Minutes + ":" + tiempoEntreFechas.Seconds;
			} else {
				GameObject.Find ("Text_tiempoEntrePartidos").GetComponent<Text> ().text = tiempoEntreFechas.Minutes + ":0" + tiempoEntreFechas.Seconds;
			}
			// The price is 10 per whole minute left plus 10: with 7:42 left it is 80.
			precioAdelantarTiempo = (tiempoEntreFechas.Minutes * 10) + 10;
			GameObject.Find("Text_adelantarTiempo").GetComponent<Text>().text = precioAdelantarTiempo.ToString();
		} else {
			Destroy (GameObject.Find ("Button_TiempoSiguientePartido"));
		}
			
		
		// Uses only the minutes component of the remaining time; above 20, the MenuLiga scene is
		// loaded.
		if (tiempoEntreFechas.Minutes > 20) {
			
			SceneManager.LoadScene ("MenuLiga");
		}
	}

}
