/*
 * Keeps the player's saved progress in PlayerPrefs and gives the rest of the game static getters
 * and setters for it. Awake seeds a default for every key that is still missing, so on a fresh
 * install it must run before other code reads these values. Counters such as coins, league points,
 * remaining matches and division change by a delta rather than by assignment. The timers store
 * DateTime values as strings that later code parses back.
 */
using UnityEngine;
using System;

public class DB : MonoBehaviour {

	/// <summary>
	/// Only missing keys are written, so existing progress survives every scene load; the no-ads
	/// check runs right after its key is seeded.
	/// </summary>
	void Awake(){
		if (!PlayerPrefs.HasKey ("noAdsComprado")) {
			PlayerPrefs.SetInt ("noAdsComprado", 0);
		} 
		if (noAdsComprado () == true) {
			// Once no-ads is bought, the ad object found by this name is removed from the scene.
			Destroy(GameObject.Find("EasyGoogleMobileAds"));
		}
			
		if (!PlayerPrefs.HasKey ("primeraVez")) {
			PlayerPrefs.SetInt ("primeraVez", 0);
		} 
		if (!PlayerPrefs.HasKey ("miJugadorLiga")) {
			PlayerPrefs.SetInt ("miJugadorLiga", 100);
		} 
		if (!PlayerPrefs.HasKey ("partidosLigaRestantes")) {
			PlayerPrefs.SetInt ("partidosLigaRestantes", 10);
		} 
		if (!PlayerPrefs.HasKey ("puntosLiga")) {
			PlayerPrefs.SetInt ("puntosLiga", 0);
		} 
		if (!PlayerPrefs.HasKey ("divisionActual")) {
			PlayerPrefs.SetInt ("divisionActual", 10);
		} 
		if (!PlayerPrefs.HasKey ("coins")) {
			PlayerPrefs.SetInt ("coins", 900);
		}
		if (!PlayerPrefs.HasKey ("partidosExtraJugados")) {
			PlayerPrefs.SetInt ("partidosExtraJugados", 1);
		}
		if (!PlayerPrefs.HasKey ("ligasGanadas")) {
			PlayerPrefs.SetInt ("ligasGanadas", 0);
		}
		if (!PlayerPrefs.HasKey ("fechaProximoPartido")) {
			// The timers start at the current time, so the first match, bonus and energy are
			// available at once.
			PlayerPrefs.SetString ("fechaProximoPartido", DateTime.Now.ToString());
		} 
		if (!PlayerPrefs.HasKey ("fechaSiguienteBonus")) {			
			PlayerPrefs.SetString ("fechaSiguienteBonus", DateTime.Now.ToString());
		} 
		if(!PlayerPrefs.HasKey ("fechaBarrasEnergia")){
			PlayerPrefs.SetString ("fechaBarrasEnergia", DateTime.Now.ToString());
		}
		if(!PlayerPrefs.HasKey("duplicadorMonedas")){
			PlayerPrefs.SetInt("duplicadorMonedas", 0);
		}
		if(!PlayerPrefs.HasKey("appValorada")){
			PlayerPrefs.SetInt("appValorada", 0);
		}
	}
	
	public static void comprarNoAds(){
		PlayerPrefs.SetInt ("noAdsComprado", 1);
	}

	/// <summary>
	/// Any stored value other than 1 counts as not bought.
	/// </summary>
	public static bool noAdsComprado(){
		if (PlayerPrefs.GetInt ("noAdsComprado") == 1) {
			return true;
		} else {
			return false;
		}
	}

	public static void miJugadorLiga(int num){
		PlayerPrefs.SetInt("miJugadorLiga", num);
	}

	public static int miJugadorActual(){
		return PlayerPrefs.GetInt ("miJugadorLiga");
	}

	/// <summary>
	/// Adds num to the stored count instead of assigning it: from 10, passing -1 leaves 9.
	/// resetPartidosRestantes puts it back to 10.
	/// </summary>
	public static void setPartidosRestantes(int num){
		PlayerPrefs.SetInt ("partidosLigaRestantes", PlayerPrefs.GetInt("partidosLigaRestantes") + num);
	}

	public static void resetPartidosRestantes(){
		PlayerPrefs.SetInt ("partidosLigaRestantes",  10);
	}

	public static int getPartidosRestantes (){
		return PlayerPrefs.GetInt ("partidosLigaRestantes");
	}
		
	public static void setPuntosLiga(int num){
		PlayerPrefs.SetInt("puntosLiga", PlayerPrefs.GetInt("puntosLiga") + num);
	}
		
	public static void resetPuntosLiga(){
		PlayerPrefs.SetInt("puntosLiga", 0);
	}

	public static int getPuntosLiga (){
		return PlayerPrefs.GetInt ("puntosLiga");
	}

	public static void setDivisionActual(int num){
		// This is also a delta. The division starts at 10, so adding -1 moves it to 9, and lower
		// numbers are the divisions the achievement code rewards.
		PlayerPrefs.SetInt ("divisionActual", PlayerPrefs.GetInt ("divisionActual") + num);
	}

	public static int getDivisionActual(){
		return PlayerPrefs.GetInt ("divisionActual");
	}

	public static void setCoins(int num){
		// Only earnings are doubled when the doubler is owned: setCoins(50) adds 100, while
		// setCoins(-50) still removes 50.
		if (num > 0 && DB.getDuplicadorMonedas () == 1) {
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + num*2);
		} else {
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins")+ num);
		}

	}

	public static int getCoins(){
		return PlayerPrefs.GetInt ("coins");
	}

	public static void setPartidosExtraJugados(int num){
		// Doubles the stored value on each call, giving 1, 2, 4, 8 and so on, until
		// resetPartidosExtraJugados sets it back to 1.
		PlayerPrefs.SetInt ("partidosExtraJugados", PlayerPrefs.GetInt ("partidosExtraJugados")* 2 );
	}

	public static void resetPartidosExtraJugados(){
		PlayerPrefs.SetInt ("partidosExtraJugados", 1);
	}
		
	public static int getPartidosExtraJugados(){
		return PlayerPrefs.GetInt ("partidosExtraJugados");
	}

	public static void SumarUnaLigaGanada(){
		PlayerPrefs.SetInt("ligasGanadas", PlayerPrefs.GetInt("ligasGanadas") + 1);
	}

	public static int getLigasGanadas(){
		return PlayerPrefs.GetInt ("ligasGanadas");
	}

	//timer de 13 mins entre cada partido
	public static void setFechaSiguientePartido(){
		// 0.216 hours is 12.96 minutes, which the note rounds to 13.
		PlayerPrefs.SetString ("fechaProximoPartido", DateTime.Now.AddHours(0.216).ToString()); // 13 mins
	}

	public static void reiniciarFechaSiguientePartido(){
		// Places the next match 5.21 hours (5 h 12.6 min) in the past, so the wait is already
		// over.
		PlayerPrefs.SetString ("fechaProximoPartido", DateTime.Now.AddHours (-5.21).ToString()); //5horas 13 minutos
	}
		
	public static string getFechaSiguientePartido(){
		return PlayerPrefs.GetString ("fechaProximoPartido");
	}

	//timer de 4 horas para siguiente bonus
	public static void setFechaSiguienteBonus(){
		PlayerPrefs.SetString ("fechaSiguienteBonus", DateTime.Now.AddHours (4).ToString()); // 4horas
	}

	public static string getFechaSiguienteBonus(){
		return PlayerPrefs.GetString ("fechaSiguienteBonus");
	}

	public static void setQuitarBarraEnergia(){
		DateTime fechaHoy = DateTime.Now;
		// The stored time marks when all spent energy is back; each bar counts as 0.25 hours (15
		// minutes).
		DateTime fechaProximaBarra = DateTime.Parse(getFechaBarrasEnergia());
		if(fechaHoy >= fechaProximaBarra){
			// If that time has passed, the new bar's wait starts from now. Otherwise it is queued
			// 15 minutes after the bars still pending, so a stored now+30 min becomes now+45 min.
			PlayerPrefs.SetString ("fechaBarrasEnergia", DateTime.Now.AddHours (0.25).ToString());
		}else{
			PlayerPrefs.SetString ("fechaBarrasEnergia", DateTime.Parse( getFechaBarrasEnergia()).AddHours (0.25).ToString());
		}
			
	}
	public static void setGanarUnaBarraEnergia(){
		// Pulls the stored time 15 minutes earlier, which gives back one bar.
		PlayerPrefs.SetString ("fechaBarrasEnergia", DateTime.Parse( getFechaBarrasEnergia()).AddHours(-0.25).ToString());
	}

	public static string getFechaBarrasEnergia(){
		return PlayerPrefs.GetString ("fechaBarrasEnergia");
	}
	public static void setComprarDuplicadorMonedas(){
		PlayerPrefs.SetInt ("duplicadorMonedas", 1);
	}

	public static int getDuplicadorMonedas(){
		return PlayerPrefs.GetInt ("duplicadorMonedas");
	}
}
