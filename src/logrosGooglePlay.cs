/*
 * Signs the player in to Google Play Games. On every scene start it reports the win count and
 * leagues won to the leaderboards, and unlocks achievements whose thresholds the saved progress
 * has reached. The win count is read from the text of the TextMesh on the Lable object, which must
 * hold an integer or int.Parse throws. All reports use empty callbacks, and unlocks are sent again
 * at 100% each time.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;


public class logrosGooglePlay : MonoBehaviour {


	void Awake(){
		PlayGamesPlatform.DebugLogEnabled = false;
		// Activating the Play Games platform makes it Social.Active, which the cast below and
		// GooglePlayButtons rely on. Awake runs before Start, so this is in place before sign-in.
		PlayGamesPlatform.Activate();
	}

	// Use this for initialization
	void Start () {
		// Autenticar
		if (PlayerPrefs.GetInt ("primeraVez") == 0) {
			// The first launch, marked by primeraVez still at 0 from DB's defaults, uses the
			// normal sign-in. Later launches go through the Play Games call with its second
			// argument set to true.
			Social.localUser.Authenticate((bool success) => {});
			PlayerPrefs.SetInt ("primeraVez", 1);
		} else {
			(Social.Active as GooglePlayGames.PlayGamesPlatform).Authenticate((bool success) => {}, true);
		}

		// Comprobamos puntos de la liga y enviamos al servidor
		Social.ReportScore (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text), "LEADERBOARD_WINS_ID", (bool succes) => {});
		// Leagues won come from DB rather than from a scene label.
		Social.ReportScore (DB.getLigasGanadas(), "LEADERBOARD_LIGAS_ID", (bool succes) => {});

		// logros de victorias
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 1) {
			// Each threshold is checked on its own, so 25 wins reports the 1, 5, 10 and 20
			// achievements together.
			Social.ReportProgress ("ACHIEVEMENT_PRO_1_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 5) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_5_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 10) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_10_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 20) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_20_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 40) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_40_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 80) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_80_ID", 100.0f, (bool success) => {});
		}
		if (int.Parse(GameObject.Find ("Lable").GetComponent<TextMesh> ().text) >= 150) {
			Social.ReportProgress ("ACHIEVEMENT_PRO_150_ID", 100.0f, (bool success) => {});
		}
		// logros de ligas ganadas
		if (DB.getLigasGanadas() >= 1) {
			Social.ReportProgress ("ACHIEVEMENT_1_LIGA_GANADA_ID", 100.0f, (bool success) => {});
		}
		if (DB.getLigasGanadas() >= 10) {
			Social.ReportProgress ("ACHIEVEMENT_10_LIGAS_GANADAS_ID", 100.0f, (bool success) => {});
		}
		// logros de división alcanzada
		if (DB.getDivisionActual() <= 9) {
			// Divisions count down from 10, so a lower number is further up; division 7 reports
			// the 9, 8 and 7 achievements.
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_9_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 8) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_8_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 7) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_7_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 6) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_6_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 5) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_5_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 4) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_4_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 3) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_3_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 2) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_2_ID", 100.0f, (bool success) => {});
		}
		if (DB.getDivisionActual() <= 1) {
			Social.ReportProgress ("ACHIEVEMENT_DIVISION_1_ID", 100.0f, (bool success) => {});
		}


	}

	/// <summary>
	/// Checks the saved flags personaje0 to personaje10. Any one equal to 1 unlocks the first
	/// achievement, and all eleven unlock the second; a missing key reads as 0.
	/// </summary>
	public void desbloquearPersonaje(){
		if(PlayerPrefs.GetInt("personaje0") == 1 || PlayerPrefs.GetInt("personaje1") == 1  || PlayerPrefs.GetInt("personaje2") == 1  || PlayerPrefs.GetInt("personaje3") == 1  || PlayerPrefs.GetInt("personaje4") == 1  || PlayerPrefs.GetInt("personaje5") == 1  || PlayerPrefs.GetInt("personaje6") == 1  || PlayerPrefs.GetInt("personaje7") == 1  || PlayerPrefs.GetInt("personaje8") == 1  || PlayerPrefs.GetInt("personaje9") == 1  || PlayerPrefs.GetInt("personaje10") == 1){
			Social.ReportProgress ("ACHIEVEMENT_CHULA_ID", 100.0f, (bool success) => {});
		}
		if(PlayerPrefs.GetInt("personaje0") == 1 && PlayerPrefs.GetInt("personaje1") == 1  && PlayerPrefs.GetInt("personaje2") == 1  && PlayerPrefs.GetInt("personaje3") == 1  && PlayerPrefs.GetInt("personaje4") == 1  && PlayerPrefs.GetInt("personaje5") == 1  && PlayerPrefs.GetInt("personaje6") == 1  && PlayerPrefs.GetInt("personaje7") == 1  && PlayerPrefs.GetInt("personaje8") == 1  && PlayerPrefs.GetInt("personaje9") == 1  && PlayerPrefs.GetInt("personaje10") == 1){
			Social.ReportProgress ("ACHIEVEMENT_AL_COMPLETO_ID", 100.0f, (bool success) => {});
		}

	}

	// Update is called once per frame
	void Update () {

	}
}
