/*
 * Keeps one PlayerPrefs integer per character, keys personaje0 through personaje10, where 0 means
 * not bought and 1 means bought. Awake seeds any missing key with 0, and each static comprar
 * method writes 1 to its own key. The shop screen reads the same keys to decide which characters
 * show as owned.
 */
using UnityEngine;

public class DBPersonajes : MonoBehaviour {
    /// <summary>
    /// Only absent keys are created, so a stored 1 from an earlier purchase survives every later
    /// scene load. The seeding runs only while this component is active in a loaded scene.
    /// </summary>
    void Awake()
    {
        if(!PlayerPrefs.HasKey("personaje0"))
        {
            PlayerPrefs.SetInt("personaje0",0);
        }
        if(!PlayerPrefs.HasKey("personaje1"))
        {
            PlayerPrefs.SetInt("personaje1",0);
        }
        if(!PlayerPrefs.HasKey("personaje2"))
        {
            PlayerPrefs.SetInt("personaje2",0);
        }
        if(!PlayerPrefs.HasKey("personaje3"))
        {
            PlayerPrefs.SetInt("personaje3",0);
        }
        if(!PlayerPrefs.HasKey("personaje4"))
        {
            PlayerPrefs.SetInt("personaje4",0);
        }
        if(!PlayerPrefs.HasKey("personaje5"))
        {
            PlayerPrefs.SetInt("personaje5",0);
        }
        if(!PlayerPrefs.HasKey("personaje6"))
        {
            PlayerPrefs.SetInt("personaje6",0);
        }
        if(!PlayerPrefs.HasKey("personaje7"))
        {
            PlayerPrefs.SetInt("personaje7",0);
        }
        if(!PlayerPrefs.HasKey("personaje8"))
        {
            PlayerPrefs.SetInt("personaje8",0);
        }
        if(!PlayerPrefs.HasKey("personaje9"))
        {
            PlayerPrefs.SetInt("personaje9",0);
        }
        if(!PlayerPrefs.HasKey("personaje10"))
        {
            PlayerPrefs.SetInt("personaje10",0);
        }
    }
    /// <summary>
    /// Static, so it can be called without an instance. It does no coin check itself, and calling
    /// it again leaves the value at 1.
    /// </summary>
    public static void comprarPersonaje0()
    {
        PlayerPrefs.SetInt("personaje0", 1);
    }
    public static void comprarPersonaje1()
    {
        PlayerPrefs.SetInt("personaje1", 1);
    }
    public static void comprarPersonaje2()
    {
        PlayerPrefs.SetInt("personaje2", 1);
    }
    public static void comprarPersonaje3()
    {
        PlayerPrefs.SetInt("personaje3", 1);
    }
    public static void comprarPersonaje4()
    {
        PlayerPrefs.SetInt("personaje4", 1);
    }
    public static void comprarPersonaje5()
    {
        PlayerPrefs.SetInt("personaje5", 1);
    }
    public static void comprarPersonaje6()
    {
        PlayerPrefs.SetInt("personaje6", 1);
    }
    public static void comprarPersonaje7()
    {
        PlayerPrefs.SetInt("personaje7", 1);
    }
    public static void comprarPersonaje8()
    {
        PlayerPrefs.SetInt("personaje8", 1);
    }
    public static void comprarPersonaje9()
    {
        PlayerPrefs.SetInt("personaje9", 1);
    }
    public static void comprarPersonaje10()
    {
        PlayerPrefs.SetInt("personaje10", 1);
    }
}
