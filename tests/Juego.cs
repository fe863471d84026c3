using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine state is global: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scripts as example/'s program does, each test from empty PlayerPrefs.</summary>
public abstract class Juego
{
    protected Juego()
    {
        PlayerPrefs.Load(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
        Escenas.Registrar();
    }

    /// <summary>Builds a scene and runs its first frame, as the program starts.</summary>
    protected static void Escena(string nombre) => SinErrores(() =>
    {
        Engine.Load(nombre);
        Engine.Frame();
    });

    /// <summary>The league screen, after a first launch has set up the save.</summary>
    protected static void Liga(Action preparar)
    {
        Escena("Menu-c#");
        PlayerPrefs.SetInt("miJugadorLiga", 2);
        preparar();
        Escena("MenuLiga");
    }

    /// <summary>A tap, then a frame, and one more where the tap loaded a scene.</summary>
    protected static void Tocar(string tap) => SinErrores(() =>
    {
        Engine.Tap(tap.Split('.')[0], tap.Split('.')[1]);
        if (Engine.Frame())
            Engine.Frame();
    });

    /// <summary>The engine prints a script's exception and goes on; here it fails the test.</summary>
    static void SinErrores(Action accion) => Assert.DoesNotContain("Exception in ", Salida(accion));

    protected static GameObject Objeto(string nombre) => GameObject.Find(nombre);

    protected static string Texto(string nombre) => Objeto(nombre).GetComponent<Text>().text;

    protected static Image Imagen(string nombre) => Objeto(nombre).GetComponent<Image>();

    protected static string Sprite(string nombre) => Imagen(nombre).sprite?.name;

    protected static bool Abierto(string tag) => GameObject.FindGameObjectWithTag(tag) != null;

    protected static int Int(string clave) => PlayerPrefs.GetInt(clave);

    protected static void Poner(string clave, int valor) => PlayerPrefs.SetInt(clave, valor);

    /// <summary>Stores a date this many minutes from now under a key.</summary>
    protected static void Fecha(string clave, double minutos) => PlayerPrefs.SetString(clave, DateTime.Now.AddMinutes(minutos).ToString());

    protected static double MinutosHasta(string clave) => (DateTime.Parse(PlayerPrefs.GetString(clave)) - DateTime.Now).TotalMinutes;

    protected static int BarrasEncendidas() => Enumerable.Range(0, 6).Count(i => Imagen("BarraEnergia" + i).color.a == 1);

    /// <summary>What the engine and the scripts print while the action runs; it is printed too.</summary>
    protected static string Salida(Action accion)
    {
        TextWriter antes = Console.Out;
        var salida = new StringWriter();
        Console.SetOut(salida);
        try
        {
            accion();
        }
        finally
        {
            Console.SetOut(antes);
        }
        antes.Write(salida);
        return salida.ToString();
    }
}
