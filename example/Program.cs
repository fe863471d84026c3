// Does the engine's part: loads the save, builds the scenes, runs frames and takes a player's taps
// as typed lines, one a line: "Type.method" taps that handler, "scene NAME" loads a scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

PlayerPrefs.Load(args.Length > 0 ? args[0] : "playerprefs.txt");
Escenas.Registrar();
Engine.Load("Menu-c#");
Engine.Frame();
Pantalla();

string linea;
while ((linea = Console.ReadLine()) != null)
{
    linea = linea.Trim();
    string[] tap = linea.Split('.');
    if (linea.StartsWith("scene "))
        SceneManager.LoadScene(linea.Substring(6));
    else if (tap.Length == 2)
        Engine.Tap(tap[0], tap[1]);
    else
        Console.WriteLine("Type a tap as Type.method, or scene NAME.");
    // A scene loaded at the end of a frame runs its first frame before the screen shows it.
    if (Engine.Frame())
        Engine.Frame();
    PlayerPrefs.Save();
    Pantalla();
}

static void Pantalla()
{
    Console.WriteLine("=== " + Engine.scene + " ===");
    foreach (GameObject raiz in Engine.Roots())
        Mostrar(raiz.transform, 0);
    Console.WriteLine();
}

static void Mostrar(Transform objeto, int nivel)
{
    GameObject go = objeto.gameObject;
    string linea = new string(' ', nivel * 2) + go.name + (go.tag == "Untagged" ? "" : " [" + go.tag + "]");
    Text texto = go.GetComponent<Text>();
    if (texto != null)
        linea += " \"" + texto.text + "\"";
    TextMesh malla = go.GetComponent<TextMesh>();
    if (malla != null)
        linea += " \"" + malla.text + "\"";
    Image imagen = go.GetComponent<Image>();
    if (imagen != null)
        linea += " <" + imagen.sprite?.name + "> " + imagen.color + " alpha " + imagen.alpha;
    Console.WriteLine(linea);
    foreach (Transform hijo in objeto)
        Mostrar(hijo, nivel + 1);
}
