/*
 * Each frame, shows the current character's sprite on the tagged menu image, skipping the update
 * when DB reports 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagenPersonajeActualEnMenu : MonoBehaviour {
    public Sprite[] personaje;
	void Start () {
		
	}
	
	void Update () {
		if(DB.miJugadorActual()!=100)
        {
            GameObject.FindGameObjectWithTag("PersonajeMenuPrincipal").GetComponent<Image>().sprite=personaje[DB.miJugadorActual()];
        }
        
	}
}
