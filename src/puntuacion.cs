/*
 * When the scene starts, copies the win count shown on the Lable TextMesh into Text_Wins and the
 * stored number of leagues won into Text_Ligas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class puntuacion : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GameObject.Find ("Text_Wins").GetComponent<Text> ().text = GameObject.Find ("Lable").GetComponent<TextMesh> ().text;
		GameObject.Find ("Text_Ligas").GetComponent<Text> ().text = DB.getLigasGanadas().ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
