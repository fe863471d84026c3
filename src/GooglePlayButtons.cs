/*
 * These UI button handlers open the Google Play leaderboard or achievements screen when the user
 * is signed in. Otherwise they only start sign-in, so a second press is needed to open the screen.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GooglePlayButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void botonRanking(){
		if (Social.localUser.authenticated) {
			(Social.Active as GooglePlayGames.PlayGamesPlatform).ShowLeaderboardUI();
		} else {
			Social.localUser.Authenticate((bool success) => {});
		}
	}

	public void botonLogros(){
		if (Social.localUser.authenticated) {
			Social.Active.ShowAchievementsUI();
		} else {
			Social.localUser.Authenticate((bool success) => {});
		}
	}
}
