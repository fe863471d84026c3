/*
 * At start it checks ControladorLiga.estoyEnLiga with an empty branch and does nothing else.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorLigaEnPartida : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

        if (ControladorLiga.estoyEnLiga == true)
        {

            
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}
