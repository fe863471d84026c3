/*
 * On start, marks each bought character in the shop, then highlights the selected one with a green
 * button and white label.
 */
using UnityEngine;
using UnityEngine.UI;

public class TiendaPersonajes : MonoBehaviour {
    public Sprite[] personaje;
    public GameObject[] ArticuloTienda;
    public GameObject[] botonesComprarPersonajes;
    public GameObject[] textoBoton;
    public GameObject[] imagenMoneda;
    public Sprite botonVerde;
    void Start () {
        // Reads the eleven personaje keys written by DBPersonajes. Owned items get their sprite
        // and a Select label, and their coin icon is destroyed.
        for(int i=0;i<11;i++)
        {
            if(PlayerPrefs.GetInt("personaje"+i)==1)
            {
                ArticuloTienda[i].GetComponent<Image>().sprite=personaje[i];
                textoBoton[i].GetComponent<Text>().text="Select";
                Destroy(imagenMoneda[i]);
            }
        }
        int personajeSeleccionado=DB.miJugadorActual();

        // A result of 100 fails this test, so no button is marked.
        if(personajeSeleccionado<15)
        {
            textoBoton[personajeSeleccionado].GetComponent<Text>().text="Selected";
            botonesComprarPersonajes[personajeSeleccionado].GetComponent<Image>().sprite=botonVerde;
            textoBoton[personajeSeleccionado].GetComponent<Text>().color=Color.white;
        }
        
	}
	
}
