/*
 * Checks the main menu and the shop and energy buttons shared with the league screen. The areas
 * covered are first-launch defaults, the mode buttons, the six-bar energy meter driven by
 * fechaBarrasEnergia, the character and coin shops, and what is reported to Google Play. Each test
 * loads a scene, sets saved values, taps buttons by name, then compares saved values, texts,
 * sprites and open panels. Store and Google Play effects are read back from the IAPManager store
 * controller and the active PlayGamesPlatform.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MenuTests : Juego
{
    [Fact]
    public void FirstLaunchWritesTheDefaultsAndKeepsWhatIsSaved()
    {
        Escena("Menu-c#");
        // On first launch: 900 coins, division 10, 10 league matches and miJugadorLiga 100, which
        // means no character chosen. Eleven character flags are written, all 0.
        Assert.Equal((900, 10, 10, 100), (Int("coins"), Int("divisionActual"), Int("partidosLigaRestantes"), Int("miJugadorLiga")));
        Assert.All(Enumerable.Range(0, 11), i => Assert.True(PlayerPrefs.HasKey("personaje" + i) && Int("personaje" + i) == 0));
        Assert.NotNull(Objeto("EasyGoogleMobileAds"));

        // Values already saved survive a reload, and noAdsComprado 1 removes the ads object.
        Poner("coins", 123);
        Poner("personaje4", 1);
        Poner("noAdsComprado", 1);
        Escena("Menu-c#");
        Assert.Equal((123, 1), (Int("coins"), Int("personaje4")));
        Assert.Null(Objeto("EasyGoogleMobileAds"));
    }

    [Fact]
    public void MenuModesWriteTheModeAndLoadTheMatch()
    {
        // Each tuple is a button, the expected GameMode, IsTournament and IsPenalty values, and
        // the scene loaded. The three keys are preset to 9 so every one must be rewritten.
        foreach (var (tap, modo, torneo, penalti, escena) in new[] { ("unJugador", 0, 0, 0, "Config-c#"), ("dosJugadores", 1, 0, 0, "Config-c#"), ("penalti", 0, 0, 1, "Penalty-c#"), ("torneo", 0, 1, 0, "Config-c#") })
        {
            Escena("Menu-c#");
            Poner("miJugadorLiga", 1);
            Poner("GameMode", 9);
            Poner("IsTournament", 9);
            Poner("IsPenalty", 9);
            Tocar("BotonesMenu." + tap);
            Assert.Equal((modo, torneo, penalti, escena), (Int("GameMode"), Int("IsTournament"), Int("IsPenalty"), Engine.scene));
        }
        Escena("Menu-c#");
        Poner("miJugadorLiga", 1);
        Tocar("BotonesMenu.liga");
        Assert.Equal("MenuLiga", Engine.scene);
    }

    [Fact]
    public void WithNoCharacterEveryModeOpensTheCharacterShop()
    {
        // With miJugadorLiga still 100, every mode button stays on the menu and opens the
        // character shop.
        foreach (string tap in new[] { "unJugador", "dosJugadores", "penalti", "torneo", "liga" })
        {
            Escena("Menu-c#");
            Tocar("BotonesMenu." + tap);
            Assert.Equal("Menu-c#", Engine.scene);
            Assert.True(Abierto("TiendaPersonajes"), tap);
        }
    }

    [Fact]
    public void WithAnEmptyMeterTheEnergyCheckedModesOpenTheEnergyShop()
    {
        // An empty meter (80 minutes owed) blocks every mode except penalties, which still loads
        // its scene.
        foreach (string tap in new[] { "unJugador", "dosJugadores", "torneo", "penalti" })
        {
            Escena("Menu-c#");
            Poner("miJugadorLiga", 1);
            Fecha("fechaBarrasEnergia", 80);
            Engine.Frame();
            Tocar("BotonesMenu." + tap);
            Assert.Equal(tap == "penalti", Engine.scene == "Penalty-c#");
            Assert.Equal(tap != "penalti", Abierto("TiendaEnergia"));
        }
    }

    [Fact]
    public void MainMenuShowsCoinsCharacterWinsAndLeagues()
    {
        Escena("Menu-c#");
        Assert.Equal("900", Texto("Text_coins"));
        // With no character chosen there is no menu sprite and the arrow is shown. Once a
        // character is saved, the arrow is gone.
        Assert.Null(Sprite("PersonajeMenuPrincipal"));
        Assert.NotNull(Objeto("Flecha"));

        Poner("miJugadorLiga", 5);
        Poner("ligasGanadas", 3);
        Poner("coins", 42);
        Escena("Menu-c#");
        Assert.Equal(("42", "personaje5", "0", "3"), (Texto("Text_coins"), Sprite("PersonajeMenuPrincipal"), Texto("Text_Wins"), Texto("Text_Ligas")));
        Assert.Null(Objeto("Flecha"));
    }

    [Theory]
    [InlineData(-1, 6, false, true, "")]
    [InlineData(10.5, 5, false, false, "10:")]
    [InlineData(22.5, 4, false, false, "7:")]
    [InlineData(40.5, 3, false, false, "10:")]
    [InlineData(50.5, 2, false, false, "5:")]
    [InlineData(67.5, 1, false, false, "7:")]
    [InlineData(80.5, 0, true, false, "5:")]
    public void EnergyMeterLightsABarForEachQuarterHourLeft(double minutos, int barras, bool sinPartidas, bool sinCompras, string espera)
    {
        Escena("Menu-c#");
        Fecha("fechaBarrasEnergia", minutos);
        Engine.Frame();
        Assert.Equal((barras, sinPartidas, sinCompras), (BarrasEncendidas(), Energia.bloquearPartidas, Energia.bloquearComprarEnergia));
        Assert.StartsWith(espera, Texto("Text_tiempoSiguienteBarra"));
    }

    [Theory]
    [InlineData(120, 90)]
    [InlineData(24 * 60 + 10, 85)]
    public void EnergyMeterGivesBackBarsPastAnHourAndAHalf(double minutos, int quedan)
    {
        Escena("Menu-c#");
        Fecha("fechaBarrasEnergia", minutos);
        for (int paso = 0; paso < 100; paso++)
            Engine.Frame();
        Assert.InRange(MinutosHasta("fechaBarrasEnergia"), quedan - 1, quedan);
        Assert.Equal((0, true), (BarrasEncendidas(), Energia.bloquearPartidas));
    }

    [Fact]
    public void EnergyIsSpentAndBoughtWithCoins()
    {
        // Each play bar spends 15 minutes of meter, so two taps leave the date about 30 minutes
        // ahead.
        Liga(() => Poner("coins", 5000));
        Tocar("BotonesNuevos.botonEnergia");
        Assert.Equal(5, BarrasEncendidas());
        Tocar("BotonesNuevos.botonEnergia");
        Assert.InRange(MinutosHasta("fechaBarrasEnergia"), 29, 30);

        Fecha("fechaBarrasEnergia", 80.5);
        Fecha("fechaProximoPartido", 10);
        Escena("MenuLiga");
        Assert.NotNull(Objeto("Button_TiempoSiguientePartido"));
        // From empty, +1 bar costs 500 and also clears the wait for the next league match. +4
        // costs 1500, and full costs 2000 from empty.
        Tocar("BotonesNuevos.botonMasUnoEnergia");
        Assert.Equal((1, 4500, "4500"), (BarrasEncendidas(), Int("coins"), Texto("Text_coins")));
        Assert.Null(Objeto("Button_TiempoSiguientePartido"));
        Assert.True(MinutosHasta("fechaProximoPartido") < -300);
        Tocar("BotonesNuevos.botonMasCuatroEnergia");
        Assert.Equal((5, 3000), (BarrasEncendidas(), Int("coins")));

        Fecha("fechaBarrasEnergia", 80.5);
        Engine.Frame();
        Tocar("BotonesNuevos.botonFullEnergia");
        Assert.Equal((6, 1000), (BarrasEncendidas(), Int("coins")));

        // Full meter: nothing happens.
        Tocar("BotonesNuevos.botonMasUnoEnergia");
        Assert.Equal((6, 1000), (BarrasEncendidas(), Int("coins")));
        Assert.False(Abierto("Tienda"));
    }

    [Fact]
    public void ShortOfCoinsEnergyOpensTheCoinShopAndChangesNothing()
    {
        // The prices are 500, 1500 and 2000. One coin short, no bar is added, no coin is spent and
        // the coin shop opens.
        foreach (var (tap, precio) in new[] { ("botonMasUnoEnergia", 500), ("botonMasCuatroEnergia", 1500), ("botonFullEnergia", 2000) })
        {
            Liga(() => Poner("coins", precio - 1));
            Fecha("fechaBarrasEnergia", 80.5);
            Engine.Frame();
            Tocar("BotonesNuevos." + tap);
            Assert.Equal((0, precio - 1), (BarrasEncendidas(), Int("coins")));
            Assert.True(Abierto("Tienda"));
        }
    }

    [Fact]
    public void CharacterShopShowsOwnedAndSelectedSlots()
    {
        Escena("Menu-c#");
        Poner("personaje2", 1);
        Poner("personaje5", 1);
        Poner("miJugadorLiga", 5);
        Tocar("BotonesNuevos.abrirTiendaPersonajes");
        // An owned slot shows its character, Select and no coin. The selected slot shows Selected
        // on the green button. An unowned slot shows the silhouette, 500, the orange button and a
        // coin.
        Assert.Equal(("personaje2", "Select", null), (Sprite("Personaje2"), Texto("Texto2"), Objeto("Moneda2")));
        Assert.Equal(("Selected", "botonVerde"), (Texto("Texto5"), Sprite("Boton5")));
        Assert.Equal(("silueta", "500", "botonNaranja"), (Sprite("Personaje7"), Texto("Texto7"), Sprite("Boton7")));
        Assert.NotNull(Objeto("Moneda7"));
    }

    [Fact]
    public void CharacterShopBuysSelectsAndReportsTheAchievements()
    {
        Escena("Menu-c#");
        var juegos = (PlayGamesPlatform)Social.Active;
        juegos.achievements.Clear();
        Poner("coins", 5500);
        // With no character, the league button opens the character shop.
        Tocar("BotonesMenu.liga");
        for (int i = 0; i < 11; i++)
        {
            // Each character costs 500 and becomes the selected one, so 5500 reaches 0 after the
            // eleventh. The previous slot goes back to Select in colour (47, 104, 83) on orange.
            // ACHIEVEMENT_AL_COMPLETO_ID appears only once all eleven are owned.
            Tocar("BotonesNuevos.boton" + i);
            Assert.Equal((1, i, 5000 - 500 * i), (Int("personaje" + i), Int("miJugadorLiga"), Int("coins")));
            Assert.Equal(("Selected", "botonVerde", "personaje" + i, null), (Texto("Texto" + i), Sprite("Boton" + i), Sprite("Personaje" + i), Objeto("Moneda" + i)));
            if (i > 0)
                Assert.Equal(("Select", (Color)new Color32(47, 104, 83, 255), "botonNaranja"), (Texto("Texto" + (i - 1)), Objeto("Texto" + (i - 1)).GetComponent<UnityEngine.UI.Text>().color, Sprite("Boton" + (i - 1))));
            Assert.Equal(i == 10, juegos.achievements.ContainsKey("ACHIEVEMENT_AL_COMPLETO_ID"));
        }
        Assert.True(juegos.achievements.ContainsKey("ACHIEVEMENT_CHULA_ID"));
        Assert.Equal("0", Texto("Text_coins"));

        // Another owned one is selected for free and the shop stays; the selected one closes it.
        Tocar("BotonesNuevos.boton4");
        Assert.Equal((4, 0, true), (Int("miJugadorLiga"), Int("coins"), Abierto("TiendaPersonajes")));
        Tocar("BotonesNuevos.boton4");
        Assert.False(Abierto("TiendaPersonajes"));
    }

    [Fact]
    public void ShortOfCoinsACharacterOpensTheCoinShop()
    {
        Escena("Menu-c#");
        // 499 is one short of 500, so nothing is bought, miJugadorLiga stays 100 and the coin shop
        // opens.
        Poner("coins", 499);
        Tocar("BotonesNuevos.abrirTiendaPersonajes");
        Tocar("BotonesNuevos.boton7");
        Assert.Equal((0, 100, 499), (Int("personaje7"), Int("miJugadorLiga"), Int("coins")));
        Assert.True(Abierto("Tienda"));
    }

    [Fact]
    public void CoinShopDeclinesPurchasesAndGrantsWhatTheStoreProcesses()
    {
        Escena("Menu-c#");
        Tocar("BotonesNuevos.abrirTienda");
        // Every price label reads Buy, and every purchase button ends in OnPurchaseFailed with
        // coins, noAdsComprado and duplicadorMonedas unchanged.
        Assert.All(new[] { "Text_doblarCoins", "Text_2000Coins", "Text_10000Coins", "Text_25000Coins", "Text_150000Coins", "Text_noAds" }, t => Assert.Equal("Buy", Texto(t)));
        foreach (string compra in new[] { "Buy75Coins", "Buy500Coins", "Buy1500Coins", "Buy4500Coins", "BuyNoAds", "BuyDuplicarCoins" })
            Assert.Contains("OnPurchaseFailed", Salida(() => Tocar("IAPManager." + compra)));
        Assert.Equal((900, 0, 0), (Int("coins"), Int("noAdsComprado"), Int("duplicadorMonedas")));

        // The store never calls ProcessPurchase, so the initialized controller is read from
        // IAPManager's private static m_StoreController. Its products are then fed to
        // ProcessPurchase directly.
        var tienda = (IStoreController)typeof(IAPManager).GetField("m_StoreController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        var iap = Objeto("Tienda").GetComponent<IAPManager>();
        // Product ids do not match the amounts granted. 75coins gives 2000 and 500coins gives
        // 10000. 1500coins gives 25000 plus no ads, 4500coins gives 150000 plus no ads, and noads
        // only removes ads.
        foreach (var (id, monedas, sinAnuncios) in new[] { ("75coins", 2000, 0), ("500coins", 10000, 0), ("1500coins", 25000, 1), ("4500coins", 150000, 1), ("noads", 0, 1) })
        {
            // noAdsComprado is reset each round so each product's own effect on it shows.
            Poner("noAdsComprado", 0);
            int antes = Int("coins");
            iap.ProcessPurchase(new PurchaseEventArgs(tienda.products.WithID(id)));
            Assert.Equal((antes + monedas, sinAnuncios), (Int("coins"), Int("noAdsComprado")));
            Assert.All(GameObject.FindGameObjectsWithTag("Text_coins"), t => Assert.Equal(Int("coins").ToString(), t.GetComponent<UnityEngine.UI.Text>().text));
        }
        iap.ProcessPurchase(new PurchaseEventArgs(tienda.products.WithID("duplicarcoins")));
        Assert.Equal(1, Int("duplicadorMonedas"));
    }

    [Fact]
    public void GooglePlayReportsWinsLeaguesAndDivisionsAndShowsThem()
    {
        Escena("Menu-c#");
        var juegos = (PlayGamesPlatform)Social.Active;
        juegos.achievements.Clear();
        Poner("ligasGanadas", 10);
        Poner("divisionActual", 3);
        Engine.Load("Menu-c#");
        // The wins count is taken from the Lable text on a frame, so setting it to 45 drives the
        // wins leaderboard.
        Objeto("Lable").GetComponent<TextMesh>().text = "45";
        Engine.Frame();
        Assert.Equal((45, 10), (juegos.scores["LEADERBOARD_WINS_ID"], juegos.scores["LEADERBOARD_LIGAS_ID"]));
        // 45 wins unlock every PRO level up to 40, 10 leagues unlock both league achievements, and
        // division 3 unlocks DIVISION_9 down to DIVISION_3. Nothing else may be reported.
        var logros = new[] { "PRO_1", "PRO_5", "PRO_10", "PRO_20", "PRO_40", "1_LIGA_GANADA", "10_LIGAS_GANADAS", "DIVISION_9", "DIVISION_8", "DIVISION_7", "DIVISION_6", "DIVISION_5", "DIVISION_4", "DIVISION_3" };
        Assert.Equal(logros.Select(l => "ACHIEVEMENT_" + l + "_ID").OrderBy(l => l), juegos.achievements.Keys.OrderBy(l => l));

        Assert.True(Social.localUser.authenticated);
        // The ranking and achievement buttons print through PlayGamesPlatform, and the checks read
        // that printed output.
        Assert.Contains("Leaderboard LEADERBOARD_WINS_ID: 45", Salida(() => Tocar("GooglePlayButtons.botonRanking")));
        Assert.Contains("Achievement ACHIEVEMENT_DIVISION_3_ID: 100%", Salida(() => Tocar("GooglePlayButtons.botonLogros")));
    }
}
