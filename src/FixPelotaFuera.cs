/*
 * Every frame, moves the assigned ball back to (0, -0.78, -30) once it leaves the box of ±25 in x
 * and ±17 in y.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class FixPelotaFuera : MonoBehaviour {

	public GameObject pelota; 

	void Start(){

	}

	void Update () {
		
		if(pelota.transform.position.x > 25 || pelota.transform.position.x < -25 || pelota.transform.position.y > 17 || pelota.transform.position.y < -17){
			pelota.transform.position = new Vector3(0, -0.78f, -30);
		}
	}
}
