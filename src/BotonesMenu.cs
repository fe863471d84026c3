/*
 * Menu button handlers that send the player to a match mode, the league menu or a shop panel. Each
 * handler first checks DB.miJugadorActual(): when it returns 100, the character shop panel opens
 * instead of anything starting. Otherwise the single-player, two-player and tournament handlers
 * also check the static Energia.bloquearPartidas flag and open the energy shop when it is true,
 * while penalti and liga skip that check. Starting a mode writes the GameMode, IsTournament and
 * IsPenalty keys to PlayerPrefs before the scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonesMenu : MonoBehaviour {

    /// <summary>
    /// Prefab for the character shop panel; its x and y set where each new instance is placed.
    /// </summary>
    public GameObject tiendaPersonajes;
    /// <summary>
    /// Prefab for the energy shop panel, instantiated the same way.
    /// </summary>
    public GameObject tiendaEnergia;

    public void unJugador()
    {
        // The click sound plays here before any check, so it also sounds when a shop opens; the
        // other handlers play it only when a mode starts. This needs an object named Sonidos with
        // a sonidosLiga component.
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        if (DB.miJugadorActual() != 100)
        {
        if (Energia.bloquearPartidas != true)
        {
            // Single player: GameMode 0, with the tournament and penalty flags both off.
            PlayerPrefs.SetInt("GameMode", 0);
            PlayerPrefs.SetInt("IsTournament", 0);
            PlayerPrefs.SetInt("IsPenalty", 0);
            SceneManager.LoadScene("Config-c#");
        }
        else
        {
            // Removes any energy shop panel that is already open, so repeated presses leave only
            // one instance.
            Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));
            GameObject elem = Instantiate(tiendaEnergia, new Vector3(tiendaEnergia.transform.position.x, tiendaEnergia.transform.position.y, 0), Quaternion.identity);
            // Passing false keeps the prefab's local position relative to the Canvas instead of
            // its world position; an object tagged Canvas must exist.
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
        }else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
            GameObject elem = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
    }

    public void dosJugadores()
    {            
        if (DB.miJugadorActual() != 100)
        {
        if (Energia.bloquearPartidas != true)
        {
            GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
            // Two players: GameMode 1, the only handler that sets this value.
            PlayerPrefs.SetInt("GameMode", 1);
            PlayerPrefs.SetInt("IsTournament", 0);
            PlayerPrefs.SetInt("IsPenalty", 0);
            SceneManager.LoadScene("Config-c#");                    
        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));
            GameObject elem = Instantiate(tiendaEnergia, new Vector3(tiendaEnergia.transform.position.x, tiendaEnergia.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
        }else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
            GameObject elem = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
    }

    public void penalti()
    {
        if (DB.miJugadorActual() != 100)
        {
            GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
            PlayerPrefs.SetInt("GameMode", 0);
            PlayerPrefs.SetInt("IsTournament", 0);
            // Penalty mode ignores the energy lock and loads its own scene.
            PlayerPrefs.SetInt("IsPenalty", 1);
            SceneManager.LoadScene("Penalty-c#");
        }else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
            GameObject elem = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
    }

    public void torneo()
    {
        if (DB.miJugadorActual() != 100)
        {
            if (Energia.bloquearPartidas != true)
            {
                GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
                PlayerPrefs.SetInt("GameMode", 0);
                // Tournament differs from single player only in setting IsTournament to 1.
                PlayerPrefs.SetInt("IsTournament", 1);
                PlayerPrefs.SetInt("IsPenalty", 0);
                SceneManager.LoadScene("Config-c#");
            }
            else
            {
                Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));
                GameObject elem = Instantiate(tiendaEnergia, new Vector3(tiendaEnergia.transform.position.x, tiendaEnergia.transform.position.y, 0), Quaternion.identity);
                elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
            }
        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
            GameObject elem = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
    }

    public void liga()
    {
        if (DB.miJugadorActual() != 100)
        {
            GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
            // The league menu sets no PlayerPrefs keys and, like penalti, does not check energy.
            SceneManager.LoadScene("MenuLiga");
        }else
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
            GameObject elem = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);
            elem.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
        }
    }
}
