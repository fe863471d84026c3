/*
 * Checks the league screen against saved values. Each test sets saved keys through Poner or Fecha
 * inside Liga, taps buttons by name with Tocar, then compares saved ints, label texts, sprites,
 * bar colours and which tagged panels are open. The tests cover the season display and its
 * thresholds, choosing the league character, playing and waiting between matches, season-end
 * payouts, extra matches, the coin doubler, and the ball and referee helpers in the match scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LigaTests : Juego
{
    /// <summary>
    /// The expected bar colours, given as bytes and compared as Color values.
    /// </summary>
    static readonly Color rojo = new Color32(211, 77, 63, 255), naranja = new Color32(255, 140, 0, 255), verde = new Color32(9, 214, 70, 255), dorado = new Color32(211, 175, 55, 255);

    /// <summary>
    /// Reads the colours of Barra0 to Barra29 in index order.
    /// </summary>
    static Color[] Colores() => Enumerable.Range(0, 30).Select(i => Imagen("Barra" + i).color).ToArray();

    /// <summary>The bar colours: red below holding, orange to promotion, green to the title, gold past it.</summary>
    static Color[] Tramos(int rojas, int naranjas, int verdes) => Enumerable.Repeat(rojo, rojas).Concat(Enumerable.Repeat(naranja, naranjas)).Concat(Enumerable.Repeat(verde, verdes)).Concat(Enumerable.Repeat(dorado, 30 - rojas - naranjas - verdes)).ToArray();

    [Fact]
    public void LeagueScreenShowsTheSeasonAndItsThresholds()
    {
        Liga(() =>
        {
            // In division 5 the thresholds are holding at 10, promotion at 16 and the title at 19.
            // Bar i stands for point i+1, so bars 0 to 8 are red, 9 to 14 orange, 15 to 17 green
            // and 18 onwards gold.
            Poner("divisionActual", 5);
            Poner("puntosLiga", 12);
            Poner("partidosLigaRestantes", 4);
            Poner("coins", 700);
        });
        Assert.Equal(new[] { "5", "4", "Points: 12", "700", "Holding: 10", "Promotion: 16", "Champion: 19" }, new[] { "Text_divisionActual", "Text_partidosRestantes", "Text_puntosLiga", "Text_coins", "Text_permanencia", "Text_ascenso", "Text_titulo" }.Select(Texto));
        Assert.Equal(Enumerable.Range(0, 30).Select(i => i < 12 ? 1f : 0.15f), Enumerable.Range(0, 30).Select(i => Imagen("Barra" + i).alpha));
        Assert.Equal(Tramos(9, 6, 3), Colores());
        Assert.Equal("personaje2", Sprite("MiJugadorActual"));
        Assert.False(Abierto("imagenX2"));
        Assert.False(Abierto("SeleccionarPersonaje"));
        Assert.False(Abierto("MenuFinLiga"));

        // The x2 image only reflects the doubler when the scene loads, so the scene is loaded
        // again.
        Poner("duplicadorMonedas", 1);
        Escena("MenuLiga");
        Assert.True(Abierto("imagenX2"));
    }

    [Fact]
    public void DivisionTenColoursItsFirstBarRed()
    {
        // In the default division 10, holding is at 2 points, promotion at 9 and the title at 12.
        // That gives one red bar, bars 1 to 7 orange, 8 to 10 green and gold from bar 11.
        Liga(() => { });
        Assert.Equal(Tramos(1, 7, 3), Colores());
    }

    [Fact]
    public void LeagueCharacterIsChosenFreeFirstThenForFiftyCoins()
    {
        // miJugadorLiga 100 means no league character yet. The first pick is free, keeps 900 coins
        // and offers no exit from the picker.
        Liga(() => Poner("miJugadorLiga", 100));
        Assert.True(Abierto("SeleccionarPersonaje"));
        Assert.Null(Objeto("Button_salirMenuSeleccionPersonaje"));
        Tocar("botonesLiga.boton4");
        Assert.Equal("personaje4", GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Null(Objeto("Text_pagarParaCambioPersonaje"));
        Tocar("botonesLiga.botonConfirmar");
        Assert.Equal((4, 900, "personaje4"), (Int("miJugadorLiga"), Int("coins"), Sprite("MiJugadorActual")));
        Assert.False(Abierto("ConfirmarPersonaje") || Abierto("SeleccionarPersonaje"));

        // Once a character is set, every pick shows the 50-coin price and cancelling changes
        // nothing. A paid change takes 900 down to 850.
        Tocar("botonesLiga.botonCambiarPersonaje");
        Assert.NotNull(Objeto("Button_salirMenuSeleccionPersonaje"));
        for (int i = 0; i < 11; i++)
        {
            Tocar("botonesLiga.boton" + i);
            Assert.Equal("personaje" + i, GameObject.FindGameObjectWithTag("imagenConfirmacionPj").GetComponent<UnityEngine.UI.Image>().sprite.name);
            Assert.NotNull(Objeto("Text_pagarParaCambioPersonaje"));
            Tocar("botonesLiga.botonCancelar");
            Assert.False(Abierto("ConfirmarPersonaje"));
        }
        Tocar("botonesLiga.boton6");
        Tocar("botonesLiga.botonConfirmar");
        Assert.Equal((6, 850, "850"), (Int("miJugadorLiga"), Int("coins"), Texto("Text_coins")));

        Tocar("botonesLiga.botonCambiarPersonaje");
        Tocar("botonesLiga.salirMenuSeleccionPersonaje");
        Assert.False(Abierto("SeleccionarPersonaje"));
    }

    [Fact]
    public void PlayingALeagueMatchUsesOneAndStartsTheWait()
    {
        Liga(() => { });
        Tocar("botonesLiga.botonJugarPartido");
        Assert.Equal(("Game-c#", 9), (Engine.scene, Int("partidosLigaRestantes")));
        Assert.InRange(MinutosHasta("fechaProximoPartido"), 12, 13);

        // fechaBarrasEnergia 80.5 minutes ahead leaves the meter empty. The match is refused and
        // the energy shop opens, with the count still at 9.
        Liga(() => Fecha("fechaBarrasEnergia", 80.5));
        Tocar("botonesLiga.botonJugarPartido");
        Assert.Equal(("MenuLiga", 9), (Engine.scene, Int("partidosLigaRestantes")));
        Assert.True(Abierto("TiendaEnergia"));
    }

    [Fact]
    public void WaitBetweenMatchesCountsDownAndCanBeBought()
    {
        // A 5.5-minute wait shows as 5: and costs 60 coins. Paying takes 900 to 840, removes the
        // wait button and moves the next-match date more than 300 minutes into the past.
        Liga(() => Fecha("fechaProximoPartido", 5.5));
        Assert.StartsWith("5:", Texto("Text_tiempoEntrePartidos"));
        Assert.Equal("60", Texto("Text_adelantarTiempo"));
        Tocar("botonesLiga.comprarTiempoSiguientePartido");
        Assert.Equal((840, "840"), (Int("coins"), Texto("Text_coins")));
        Assert.Null(Objeto("Button_TiempoSiguientePartido"));
        Assert.True(MinutosHasta("fechaProximoPartido") < -300);

        // One coin short of 60, nothing is paid and the coin shop opens instead.
        Liga(() =>
        {
            Fecha("fechaProximoPartido", 5.5);
            Poner("coins", 59);
        });
        Tocar("botonesLiga.comprarTiempoSiguientePartido");
        Assert.Equal(59, Int("coins"));
        Assert.True(Abierto("Tienda"));
        Assert.NotNull(Objeto("Button_TiempoSiguientePartido"));
    }

    [Theory]
    [InlineData(5, 20, 0, "LigaTitulo", "400", 400, 4, 1)]
    [InlineData(5, 17, 0, "LigaAscenso", "200", 200, 4, 0)]
    [InlineData(5, 12, 0, "LigaPermanencia", "133", 133, 5, 0)]
    [InlineData(5, 9, 0, "LigaDescenso", "20", 20, 6, 0)]
    [InlineData(5, 20, 1, "LigaTitulo", "400", 800, 4, 1)]
    [InlineData(1, 23, 0, "LigaAscenso", "300", 300, 1, 0)]
    [InlineData(10, 0, 0, "LigaPermanencia", "0", 0, 10, 0)]
    public void SeasonEndShowsItsPanelAndPaysIt(int division, int puntos, int duplicador, string panel, string ganadas, int pago, int siguiente, int ligas)
    {
        Liga(() =>
        {
            Poner("divisionActual", division);
            Poner("puntosLiga", puntos);
            Poner("partidosLigaRestantes", 0);
            Poner("duplicadorMonedas", duplicador);
            // Two extra matches played sets the extra-match price at 400; a new season resets this
            // counter to 1.
            Poner("partidosExtraJugados", 2);
        });
        Assert.Equal(panel, GameObject.FindGameObjectWithTag("MenuFinLiga").name);
        Assert.Equal((ganadas, "900", "400"), (Texto("Text_CoinsGanadas"), GameObject.FindGameObjectsWithTag("Text_coins").Last().GetComponent<UnityEngine.UI.Text>().text, Texto("Text_extraMatch")));

        Tocar("botonesLiga.botonSiguienteTemporada");
        Assert.Equal((900 + pago, siguiente, ligas), (Int("coins"), Int("divisionActual"), Int("ligasGanadas")));
        Assert.Equal((10, 0, 1), (Int("partidosLigaRestantes"), Int("puntosLiga"), Int("partidosExtraJugados")));
        Assert.Equal("MenuLiga", Engine.scene);
        Assert.False(Abierto("MenuFinLiga"));
    }

    [Fact]
    public void ReachingTheTitleBeforeTheLastMatchShowsItsPanel()
    {
        // 12 points already meets division 10's title threshold, so the title panel shows before
        // the season ends.
        Liga(() => Poner("puntosLiga", 12));
        Assert.Equal("LigaTitulo", GameObject.FindGameObjectWithTag("MenuFinLiga").name);
        Assert.Equal("100", Texto("Text_CoinsGanadas"));
    }

    [Fact]
    public void ExtraMatchesCostTwoHundredThenDouble()
    {
        // The extra-match price is 200 times the counter, and the counter doubles on each buy. 700
        // becomes 500 (counter 2), then 100 (counter 4). The third buy would cost 800, so it is
        // refused and the coin shop opens.
        Liga(() =>
        {
            Poner("partidosLigaRestantes", 0);
            Poner("coins", 700);
        });
        Assert.Equal("200", Texto("Text_extraMatch"));
        Tocar("botonesLiga.botonPartidoExtra");
        Assert.Equal((1, 500, 2), (Int("partidosLigaRestantes"), Int("coins"), Int("partidosExtraJugados")));
        Assert.False(Abierto("MenuFinLiga"));
        Tocar("botonesLiga.botonPartidoExtra");
        Assert.Equal((2, 100, 4), (Int("partidosLigaRestantes"), Int("coins"), Int("partidosExtraJugados")));
        Tocar("botonesLiga.botonPartidoExtra");
        Assert.Equal((2, 100), (Int("partidosLigaRestantes"), Int("coins")));
        Assert.True(Abierto("Tienda"));

        Tocar("botonesLiga.botonCerrarTienda");
        Assert.False(Abierto("Tienda"));
        Tocar("botonesLiga.botonMainMenu");
        Assert.Equal("Menu-c#", Engine.scene);
    }

    [Fact]
    public void CoinsEarnedAreDoubledWithTheDoublerAndSpendingIsNot()
    {
        // The doubler applies only to gains: 900 + 100 − 50 + 200 − 50 gives 1100.
        Escena("Menu-c#");
        DB.setCoins(100);
        DB.setCoins(-50);
        Poner("duplicadorMonedas", 1);
        DB.setCoins(100);
        DB.setCoins(-50);
        Assert.Equal(900 + 100 - 50 + 200 - 50, Int("coins"));
    }

    [Fact]
    public void InTheMatchTheBallComesBackAndPlayersDoNotCollide()
    {
        Escena("Game-c#");
        GameObject pelota = Objeto("Pelota");
        // A ball at (10, −16) is inside the field and stays put. At x ±26 or y ±18 it is put back
        // at (0, −0.78, −30).
        pelota.transform.position = new Vector3(10, -16, 0);
        Engine.Frame();
        Assert.Equal((10f, -16f), (pelota.transform.position.x, pelota.transform.position.y));
        foreach (var (x, y) in new[] { (26f, 0f), (-26f, 0f), (0f, 18f), (0f, -18f) })
        {
            pelota.transform.position = new Vector3(x, y, 0);
            Engine.Frame();
            Assert.Equal((0f, -0.78f, -30f), (pelota.transform.position.x, pelota.transform.position.y, pelota.transform.position.z));
        }

        // The referee ignores collisions with all three players but still collides with the ball.
        Collider arbitro = Objeto("Arbitro").GetComponent<Collider>();
        Assert.All(new[] { "Player", "Player_2", "Opponent" }, tag => Assert.True(Physics.GetIgnoreCollision(arbitro, GameObject.FindGameObjectWithTag(tag).GetComponent<Collider>())));
        Assert.False(Physics.GetIgnoreCollision(arbitro, pelota.GetComponent<Collider>()));
    }
}
