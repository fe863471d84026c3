/*
 * Caches the object's AudioSource components at start. sonidoClick plays the first one, so at
 * least one must be attached.
 */
using UnityEngine;

public class sonidosLiga : MonoBehaviour {

	AudioSource[] audio;

	// Use this for initialization
	void Start () {
		audio = gameObject.GetComponents<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void sonidoClick(){
		audio [0].Play ();		
	}
}
