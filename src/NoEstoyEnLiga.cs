/*
 * When the scene starts, clears ControladorLiga's in-league flag and writes the stored coin
 * balance into every Text object tagged Text_coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NoEstoyEnLiga : MonoBehaviour {
	

	// Use this for initialization
	void Start () {

		ControladorLiga.estoyEnLiga = false;

		GameObject[] text_coins = GameObject.FindGameObjectsWithTag ("Text_coins");
		foreach( GameObject t in text_coins){
			t.GetComponent<Text> ().text = DB.getCoins ().ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
