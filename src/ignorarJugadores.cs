/*
 * Stops this object's collider from colliding with every object tagged Player, Player_2 or
 * Opponent, set up once at Start.
 */
using UnityEngine;

public class ignorarJugadores : MonoBehaviour {

    GameObject[] arrayJugador1;  
    GameObject[] arrayJugador2;
    GameObject[] arrayOponentes;

	void Start ()
    {
        arrayJugador1 = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject jugador in arrayJugador1)
        {
            // Covers only objects present when Start runs; objects spawned later with these tags
            // still collide with this one.
            Physics.IgnoreCollision(this.gameObject.GetComponent<Collider>(), jugador.GetComponent<Collider>(), true);
        }
        arrayJugador2 = GameObject.FindGameObjectsWithTag("Player_2");
        foreach (GameObject jugador2 in arrayJugador2)
        {
            Physics.IgnoreCollision(this.gameObject.GetComponent<Collider>(), jugador2.GetComponent<Collider>(), true);
        }
        arrayOponentes = GameObject.FindGameObjectsWithTag("Opponent");
        foreach (GameObject Oponente in arrayOponentes)
        {
            Physics.IgnoreCollision(this.gameObject.GetComponent<Collider>(), Oponente.GetComponent<Collider>(), true);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
