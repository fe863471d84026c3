/*
 * Removes its own object once DB reports a value other than 100.
 */
using UnityEngine;

public class flechaScript : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		if(DB.miJugadorActual()!=100)
        {
            Destroy(this.gameObject);
        }
	}
}
