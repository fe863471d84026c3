// The scenes of the game, built in code in place of the engine's scene files: just the objects
// that the scripts look up by name, tag or field, with blank placeholder sprites.
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Maps each scene name to the method that builds it; these names are the strings loaded by the
    /// scripts and reported by Engine.scene. Config-c# and Penalty-c# get empty builders, so
    /// loading them adds no objects.
    /// </summary>
    public static void Registrar()
    {
        Engine.RegisterScene("Menu-c#", Menu);
        Engine.RegisterScene("MenuLiga", MenuLiga);
        Engine.RegisterScene("Game-c#", Partido);
        Engine.RegisterScene("Config-c#", () => { });
        Engine.RegisterScene("Penalty-c#", () => { });
    }

    /// <summary>
    /// All the menu scripts share the one Botones object, which also carries the Energia and
    /// BotonesNuevos added by Botones.
    /// </summary>
    static void Menu()
    {
        // First, so that the save is set up before the others read it.
        GameObject db = Crear("DB");
        db.AddComponent<DB>();
        db.AddComponent<DBPersonajes>();
        Transform canvas = Comunes();
        // Built every time; the menu tests expect it gone after a reload once noAdsComprado is 1.
        Crear("EasyGoogleMobileAds").AddComponent<AdEventBehaviour>();
        GameObject logros = Crear("LogrosRankingGoooglePlay");
        logros.AddComponent<logrosGooglePlay>();
        logros.AddComponent<GooglePlayButtons>();
        // The wins count that the match scenes keep.
        Crear("Lable").AddComponent<TextMesh>().text = "0";
        // The Text_coins tag is shared with the shop's label and each season-end panel's label,
        // and every label with that tag is expected to show the saved coins.
        Crear<Text>("Text_coins", canvas, "Text_coins");
        Crear<Text>("Text_Wins", canvas);
        Crear<Text>("Text_Ligas", canvas);
        Crear<Image>("PersonajeMenuPrincipal", canvas, "PersonajeMenuPrincipal");
        Crear("Flecha", canvas).AddComponent<flechaScript>();

        GameObject botones = Crear("Botones", canvas);
        // Botones must run before BotonesMenu is added, because the two shop fields copied below
        // come from the BotonesNuevos it returns.
        BotonesNuevos nuevos = Botones(botones, canvas);
        BotonesMenu menu = botones.AddComponent<BotonesMenu>();
        menu.tiendaPersonajes = nuevos.tiendaPersonajes;
        menu.tiendaEnergia = nuevos.tiendaEnergia;
        botones.AddComponent<NoEstoyEnLiga>();
        // Sprites named personaje0 to personaje10, so the index saved in miJugadorLiga picks the
        // matching one, as with personaje5 for 5.
        botones.AddComponent<ImagenPersonajeActualEnMenu>().personaje = Sprites("personaje", 11);
        botones.AddComponent<puntuacion>();
    }

    static void MenuLiga()
    {
        Transform canvas = Comunes();
        GameObject seleccion = Prefab("MenuSeleccionPersonaje", "SeleccionarPersonaje");
        // When no league character is chosen yet, this exit button is expected to be gone, so the
        // first choice cannot be skipped.
        Crear("Button_salirMenuSeleccionPersonaje", seleccion.transform);

        ControladorLiga controlador = Crear("ControladorLiga").AddComponent<ControladorLiga>();
        controlador.personajes = Sprites("personaje", 11);
        // Thirty bars, one per league point, named Barra0 to Barra29.
        controlador.barras = new GameObject[30];
        for (int i = 0; i < 30; i++)
            controlador.barras[i] = Crear<Image>("Barra" + i, canvas).gameObject;
        // Four panels, all tagged MenuFinLiga and told apart only by name, so the name of the
        // tagged panel shows which season result was reached.
        controlador.ligaDescenso = FinLiga("LigaDescenso");
        controlador.ligaPermanencia = FinLiga("LigaPermanencia");
        controlador.ligaAscenso = FinLiga("LigaAscenso");
        controlador.ligaTitulo = FinLiga("LigaTitulo");
        controlador.menuSeleccionPersonaje = seleccion;

        foreach (string nombre in new[] { "Text_divisionActual", "Text_partidosRestantes", "Text_puntosLiga", "Text_permanencia", "Text_ascenso", "Text_titulo" })
            Crear<Text>(nombre, canvas);
        Crear<Text>("Text_coins", canvas, "Text_coins");
        Crear<Image>("MiJugadorActual", canvas, "MiJugadorActual");
        // The tag imagenX2 differs in case from the object's name, and lookups by tag must use the
        // lower-case form.
        Crear<Image>("ImagenX2", canvas, "imagenX2").sprite = new Sprite("x2");
        // Both wait texts are children of this button.
        GameObject tiempo = Crear("Button_TiempoSiguientePartido", canvas);
        tiempo.AddComponent<tiempoEntrePartidos>();
        Crear<Text>("Text_tiempoEntrePartidos", tiempo.transform);
        Crear<Text>("Text_adelantarTiempo", tiempo.transform);

        GameObject botones = Crear("Botones", canvas);
        BotonesNuevos nuevos = Botones(botones, canvas);
        // botonesLiga gets the coin shop rather than the character shop that BotonesMenu gets,
        // plus the picker and the confirmation panel.
        botonesLiga liga = botones.AddComponent<botonesLiga>();
        liga.menuTienda = nuevos.tienda;
        liga.tiendaEnergia = nuevos.tiendaEnergia;
        liga.menuSeleccionPersonaje = seleccion;
        liga.confirmarPersonaje = Prefab("ConfirmarPersonaje", "ConfirmarPersonaje");
        Crear<Image>("ImagenConfirmacion", liga.confirmarPersonaje.transform, "imagenConfirmacionPj");
        // The price for changing the league character; a paid change is expected to take 900 coins
        // to 850.
        Crear<Text>("Text_pagarParaCambioPersonaje", liga.confirmarPersonaje.transform).text = "50";
    }

    /// <summary>The match, whose play is not in this code: only the helpers that run in it.</summary>
    static void Partido()
    {
        Comunes();
        Crear("ControladorLigaEnPartida").AddComponent<ControladorLigaEnPartida>();
        GameObject pelota = Crear("Pelota");
        pelota.AddComponent<Collider>();
        // The ball is passed by field rather than looked up, so it must exist before this line.
        Crear("FixPelotaFuera").AddComponent<FixPelotaFuera>().pelota = pelota;
        // Each player object is named after its tag and has a collider for the referee's
        // ignorarJugadores to act on.
        foreach (string tag in new[] { "Player", "Player_2", "Opponent" })
            Crear(tag, null, tag).AddComponent<Collider>();
        GameObject arbitro = Crear("Arbitro");
        arbitro.AddComponent<Collider>();
        arbitro.AddComponent<ignorarJugadores>();
    }

    /// <summary>What every scene has: the Canvas that the scripts open things in, and the sounds.</summary>
    static Transform Comunes()
    {
        Crear("Sonidos").AddComponent<sonidosLiga>().gameObject.AddComponent<AudioSource>();
        return Crear("Canvas", null, "Canvas").transform;
    }

    /// <summary>BotonesNuevos with the three shops, and Energia with its six bars.</summary>
    static BotonesNuevos Botones(GameObject botones, Transform canvas)
    {
        Crear<Text>("Text_tiempoSiguienteBarra", canvas);
        Energia energia = botones.AddComponent<Energia>();
        // Six bars, one per energy unit, named BarraEnergia0 to BarraEnergia5.
        energia.barraEnergia = new GameObject[6];
        for (int i = 0; i < 6; i++)
            energia.barraEnergia[i] = Crear<Image>("BarraEnergia" + i, canvas).gameObject;

        BotonesNuevos nuevos = botones.AddComponent<BotonesNuevos>();
        nuevos.botonVerde = new Sprite("botonVerde");
        nuevos.botonNaranja = new Sprite("botonNaranja");
        // Each shop is a prefab tagged with its own name, which is how an open shop is checked.
        nuevos.tiendaEnergia = Prefab("TiendaEnergia", "TiendaEnergia");

        nuevos.tienda = Prefab("Tienda", "Tienda");
        nuevos.tienda.AddComponent<IAPManager>();
        preciosTiendaReales precios = nuevos.tienda.AddComponent<preciosTiendaReales>();
        Transform tienda = nuevos.tienda.transform;
        precios.Text_doblarCoins = Crear<Text>("Text_doblarCoins", tienda).gameObject;
        precios.Text_2000Coins = Crear<Text>("Text_2000Coins", tienda).gameObject;
        precios.Text_10000Coins = Crear<Text>("Text_10000Coins", tienda).gameObject;
        precios.Text_25000Coins = Crear<Text>("Text_25000Coins", tienda).gameObject;
        precios.Text_150000Coins = Crear<Text>("Text_150000Coins", tienda).gameObject;
        precios.Text_noAds = Crear<Text>("Text_noAds", tienda).gameObject;
        Crear<Text>("Text_coins", tienda, "Text_coins");

        nuevos.tiendaPersonajes = Prefab("TiendaPersonajes", "TiendaPersonajes");
        TiendaPersonajes personajes = nuevos.tiendaPersonajes.AddComponent<TiendaPersonajes>();
        personajes.personaje = Sprites("personaje", 11);
        personajes.botonVerde = nuevos.botonVerde;
        // The four arrays are filled in step, so slot i of each belongs to character i.
        personajes.ArticuloTienda = new GameObject[11];
        personajes.botonesComprarPersonajes = new GameObject[11];
        personajes.textoBoton = new GameObject[11];
        personajes.imagenMoneda = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            // Each slot starts with the silhouette, the orange button, the price 500 and a coin
            // image. The shop script changes these for owned and selected characters.
            Image articulo = Crear<Image>("Personaje" + i, nuevos.tiendaPersonajes.transform);
            articulo.sprite = new Sprite("silueta");
            Image boton = Crear<Image>("Boton" + i, articulo.transform);
            boton.sprite = nuevos.botonNaranja;
            personajes.ArticuloTienda[i] = articulo.gameObject;
            personajes.botonesComprarPersonajes[i] = boton.gameObject;
            personajes.textoBoton[i] = Crear<Text>("Texto" + i, boton.transform).gameObject;
            personajes.textoBoton[i].GetComponent<Text>().text = "500";
            personajes.imagenMoneda[i] = Crear<Image>("Moneda" + i, boton.transform).gameObject;
        }
        return nuevos;
    }

    /// <summary>
    /// A season-end panel named after its result, holding the coins won, the extra-match price and
    /// a coins label.
    /// </summary>
    static GameObject FinLiga(string nombre)
    {
        GameObject panel = Prefab(nombre, "MenuFinLiga");
        Crear<Text>("Text_CoinsGanadas", panel.transform);
        Crear<Text>("Text_extraMatch", panel.transform);
        Crear<Text>("Text_coins", panel.transform, "Text_coins");
        return panel;
    }

    /// <summary>
    /// Returns sprites named nombre0 up to nombre followed by cuantos − 1; a count of 0 gives an
    /// empty array.
    /// </summary>
    static Sprite[] Sprites(string nombre, int cuantos)
    {
        var sprites = new Sprite[cuantos];
        for (int i = 0; i < cuantos; i++)
            sprites[i] = new Sprite(nombre + i);
        return sprites;
    }

    /// <summary>
    /// Builds the object at the root with the tag and passes it to Engine.Prefab, keeping whatever
    /// object that call returns.
    /// </summary>
    static GameObject Prefab(string nombre, string tag) => Engine.Prefab(Crear(nombre, null, tag));

    /// <summary>
    /// A null padre leaves the object at the root, and false keeps its local position instead of
    /// its world one.
    /// </summary>
    static GameObject Crear(string nombre, Transform padre = null, string tag = "Untagged")
    {
        var objeto = new GameObject(nombre) { tag = tag };
        objeto.transform.SetParent(padre, false);
        return objeto;
    }

    /// <summary>
    /// Like Crear, but returns the added component, so callers reach the object through its
    /// gameObject.
    /// </summary>
    static T Crear<T>(string nombre, Transform padre, string tag = "Untagged") where T : Component => Crear(nombre, padre, tag).AddComponent<T>();
}
