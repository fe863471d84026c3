/*
 * Handles the UI buttons for three shop flows: buying energy bars with coins, opening and closing
 * the shop panels, and buying or selecting one of eleven characters. Each energy handler plays a
 * click sound and respects the Energia.bloquearComprarEnergia lock. If the balance covers the
 * price, it grants bars through DB, charges the coins, removes the countdown button, resets the
 * next-match date and rewrites every coin label; otherwise it opens the coin shop. Panels are
 * opened by destroying any tagged instance and instantiating a prefab under the object tagged
 * Canvas. Handlers boton0 to boton10 share one body that differs only in the slot index j. That
 * body works on PlayerPrefs ownership keys, DB's current-player value and the arrays of the
 * TiendaPersonajes panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonesNuevos : MonoBehaviour
{
    /// <summary>
    /// Coin shop prefab. abrirTienda instantiates it, and it is also the fallback shown whenever a
    /// purchase handler finds too few coins.
    /// </summary>
    public GameObject tienda;
    /// <summary>
    /// Energy shop prefab instantiated by abrirTiendaEnergia; the live copy is later found again
    /// through the TiendaEnergia tag, not through this reference.
    /// </summary>
    public GameObject tiendaEnergia;

    /// <summary>
    /// Character shop prefab. Its instance must carry a TiendaPersonajes component, because every
    /// boton handler reads that component's arrays through the TiendaPersonajes tag.
    /// </summary>
    public GameObject tiendaPersonajes;

    /// <summary>
    /// Button sprite set on the slot that becomes the current selection.
    /// </summary>
    public Sprite botonVerde;

    /// <summary>
    /// Button sprite set on the previously selected slot when it goes back to showing "Select".
    /// </summary>
    public Sprite botonNaranja;

    /// <summary>
    /// Price of one energy bar, checked and charged by botonMasUnoEnergia.
    /// </summary>
    private int precioUnoEnergia = 500;

    /// <summary>
    /// Four bars for 1500, against 2000 for four single purchases at 500 each.
    /// </summary>
    private int precioCuatroEnergia = 1500;
    /// <summary>
    /// Eight bars for 2000, the lowest price per bar of the three packs (250 each).
    /// </summary>
    private int precioFullEnergia = 2000;

    /// <summary>
    /// One price shared by all eleven character slots; each boton handler compares the balance
    /// against it.
    /// </summary>
    private int precioPersonaje = 500;

    /// <summary>
    /// Text colour of the "Select" label on a slot that loses selection; the newly selected label
    /// is set to Color.white instead.
    /// </summary>
    private Color32 verde = new Color32(47,104,83,255);

    /// <summary>
    /// Unlike the purchase handlers, this only delegates to DB: it plays no sound, checks no coins
    /// and refreshes no labels.
    /// </summary>
    public void botonEnergia()
    {
        DB.setQuitarBarraEnergia();
    }

    /// <summary>
    /// Buys one energy bar. The work runs only when the purchase lock is off and the balance is at
    /// least precioUnoEnergia.
    /// </summary>
    public void botonMasUnoEnergia()
    {
        // The sound plays before the lock check, so a click while purchases are locked still gives
        // audio feedback but changes nothing.
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        // Static flag on Energia. While it is true the whole body is skipped, including the
        // fallback to the coin shop.
        if(Energia.bloquearComprarEnergia==false)
        {
            // A balance equal to the price is enough: 500 coins buys the bar and leaves 0.
            if (DB.getCoins() >= precioUnoEnergia)
            {
                // The bar is granted before the charge, and both happen only after the balance
                // check has passed.
                DB.setGanarUnaBarraEnergia();
                // The price is passed negated, so DB.setCoins receives the amount to take off
                // rather than a new total.
                DB.setCoins(-precioUnoEnergia);

                // Removes the next-match countdown button, looked up by its exact object name.
                Destroy(GameObject.Find("Button_TiempoSiguientePartido"));

                // Collects every object tagged Text_coins, so each coin counter on screen can be
                // updated, not just one.
                GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");

                // Resets the next-match date after every successful energy purchase.
                DB.reiniciarFechaSiguientePartido();
                
                // Each label rereads DB.getCoins after the charge, so a balance of 1200 shows 700
                // here.
                foreach (GameObject coin in coins)
                {
                    coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
                }
            }
            else
            {
                // When coins are short no energy is granted and the coin shop opens instead.
                abrirTienda();
            }
        }
    }

    /// <summary>
    /// Four-bar pack. It follows the same lock, check, grant, charge and refresh steps as
    /// botonMasUnoEnergia.
    /// </summary>
    public void botonMasCuatroEnergia()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        if(Energia.bloquearComprarEnergia==false)
        {
            if (DB.getCoins() >= precioCuatroEnergia)
            {
                // Four separate grant calls, each adding one bar through DB.
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                // One charge for the whole pack: 1600 coins leaves 100, while 1499 fails the check
                // above and opens the coin shop.
                DB.setCoins(-precioCuatroEnergia);

                // Same countdown removal as the single-bar purchase.
                Destroy(GameObject.Find("Button_TiempoSiguientePartido"));
                
                GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");

                // The date reset runs after the labels were collected but before they are written,
                // which is harmless because the labels only read coins.
                DB.reiniciarFechaSiguientePartido();

                // Writes the post-charge balance into every collected coin label.
                foreach (GameObject coin in coins)
                {
                    coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
                }
            }
            else
            {
                // Falls back to the coin shop when the balance is below 1500.
                abrirTienda();
            }
        }
    }

    /// <summary>
    /// Full pack. It makes eight grant calls under the same lock and balance rules as the smaller
    /// packs.
    /// </summary>
    public void botonFullEnergia()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        if(Energia.bloquearComprarEnergia == false)
        {
            // Requires at least 2000 coins; exactly 2000 succeeds and leaves 0.
            if (DB.getCoins() >= precioFullEnergia)
            {
                // Eight consecutive grants, one bar per call.
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                DB.setGanarUnaBarraEnergia();
                // Charged once, after all eight bars have been granted.
                DB.setCoins(-precioFullEnergia);

                // Removes the countdown button, as the other energy purchases do.
                Destroy(GameObject.Find("Button_TiempoSiguientePartido"));
                
                GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");

                // Resets the next-match date after the purchase.
                DB.reiniciarFechaSiguientePartido();

                foreach (GameObject coin in coins)
                {
                    // Every coin label shows the new balance, e.g. 2300 becomes 300.
                    coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
                }
            }
            else
            {
                // Too few coins opens the coin shop; no bars are granted and nothing is charged.
                abrirTienda();
            }
        }

        
    }

    /// <summary>
    /// Replaces the coin shop panel: it removes any object tagged Tienda, then builds a new one
    /// from the prefab under the Canvas. This is the shared fallback of every purchase handler in
    /// this class.
    /// </summary>
    public void abrirTienda()
    {
        // Removing the existing panel first keeps repeated calls from stacking several copies on
        // screen.
        Destroy(GameObject.FindGameObjectWithTag("Tienda"));

        // Uses the prefab's x and y with z forced to 0. The object has no parent yet, so this
        // world position is also its local position.
        GameObject tiendaint = Instantiate(tienda, new Vector3(tienda.transform.position.x, tienda.transform.position.y, 0), Quaternion.identity);

        // Passing false for worldPositionStays keeps those values as local coordinates, so the
        // panel sits at that offset inside the Canvas.
        tiendaint.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);

    }

    /// <summary>
    /// Opens the energy shop with the same replace-then-instantiate steps as abrirTienda, plus a
    /// click sound.
    /// </summary>
    public void abrirTiendaEnergia()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        
        // Clears any energy panel that is already open before a new one is created.
        Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));

        GameObject tiendaint = Instantiate(tiendaEnergia, new Vector3(tiendaEnergia.transform.position.x, tiendaEnergia.transform.position.y, 0), Quaternion.identity);

        // Parented under the Canvas with its local values kept, like the other panels.
        tiendaint.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);

    }

    /// <summary>
    /// Opens the character shop. The boton handlers then find this instance by its tag to update
    /// its labels and sprites.
    /// </summary>
    public void abrirTiendaPersonajes()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        
        // Removes any character panel already present before instantiating a new one.
        Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));

        GameObject tiendaint = Instantiate(tiendaPersonajes, new Vector3(tiendaPersonajes.transform.position.x, tiendaPersonajes.transform.position.y, 0), Quaternion.identity);

        // Parented under the Canvas without keeping its world position.
        tiendaint.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, false);
    }

    /// <summary>
    /// Closes the character shop. The boton handlers also call it when the already selected
    /// character is clicked, so that click plays the sound twice.
    /// </summary>
    public void cerrarTiendaPersonajes()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes"));
    }

    /// <summary>
    /// Closes the energy shop unless DB.miJugadorActual() returns 100. In that case the sound still
    /// plays but the panel stays open.
    /// </summary>
    public void cerrarTiendaEnergia()
    {
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();
        if(DB.miJugadorActual()!=100)
        {
            Destroy(GameObject.FindGameObjectWithTag("TiendaEnergia"));
        }
    }

    /// <summary>
    /// Handles slot 0. If the character is owned it becomes the selection. If not, and coins reach
    /// precioPersonaje, it is bought and selected. Otherwise the coin shop opens. Coin labels and
    /// the achievement call are updated afterwards in all three cases.
    /// </summary>
    public void boton0()
    {
        // The slot index, used for the PlayerPrefs key, DB.miJugadorLiga and the TiendaPersonajes
        // arrays; it is the only value that differs between the boton handlers.
        int j = 0;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        // Read before anything changes, so it still holds the previous selection whose button gets
        // reset below.
        int jugadoractual = DB.miJugadorActual();
        
        // PlayerPrefs.GetInt returns 0 for a missing key, so the slot counts as owned only once
        // "personaje0" has been stored as 1.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // The previous slot's button is reset only when its index is below 15; larger values
            // skip these array accesses entirely.
            if(jugadoractual<15)
            {
                // The previous slot goes back to the "Select" label in verde, with the orange
                // sprite set two lines below.
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Stores slot 0 as the current character through DB.
            DB.miJugadorLiga(j);

            // The reset runs before the highlight. So if slot 0 was already selected, it is first
            // set to "Select" and then overwritten here, ending as "Selected" in white.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Clicking the character that is already selected closes the panel; choosing a
            // different owned character keeps it open.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // The charge comes first and the ownership key second. From then on, clicks on this
            // slot take the owned branch and are never charged again.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            // Same reset of the previous selection as in the owned branch, with the same limit of
            // 15.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Replaces the shop item image for this slot with the character's sprite from the
            // panel's personaje array.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // Removes this slot's coin icon, which the purchase branch is the only place to do.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // With too few coins the coin shop opens; ownership and selection stay unchanged.
            abrirTienda();
        }

        // Runs after every branch, so the labels are rewritten even when nothing was bought.
        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        // Called on every click, whatever branch ran, including owned reselection and the
        // coin-shop fallback.
        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();

    }

    /// <summary>
    /// Slot 1 handler, with the same three outcomes as boton0.
    /// </summary>
    public void boton1()
    {
        int j = 1;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Ownership is read from the key "personaje1".
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Records slot 1 as the current character before its own label is highlighted.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // A repeat click on slot 1 while it is selected closes the character shop.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // With 650 coins the charge leaves 150; with 499 the coin shop branch below runs
            // instead.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Shows the character sprite in place of the shop item image for slot 1.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            abrirTienda();
        }

        // The coin labels show the balance after any charge made above.
        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        // The achievement notification runs after every slot 1 click.
        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 2 handler. It needs textoBoton, botonesComprarPersonajes, ArticuloTienda, personaje and
    /// imagenMoneda to hold an element at index 2.
    /// </summary>
    public void boton2()
    {
        int j = 2;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Key "personaje2" decides between selecting and buying.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // Suppose the previous selection is 5: slot 5 is reset here and slot 2 is highlighted
            // below.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Only a click on the already selected slot closes the panel here.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            DB.setCoins(-precioPersonaje);
            // Stores ownership right after charging, so slot 2 never costs coins again.
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // The coin icon is removed only when the slot is bought, not when it is reselected.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Insufficient coins: slot 2 stays unowned and unselected.
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 3 handler, following the same branch order as boton0.
    /// </summary>
    public void boton3()
    {
        int j = 3;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // An absent key reads as 0, so an unowned slot falls through to the purchase check.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // Any stored selection from 0 to 14 must be a valid index into textoBoton and
            // botonesComprarPersonajes.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Selection is changed in DB before the highlight is applied to slot 3.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // If slot 3 was already selected, the labels end unchanged and the shop closes.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // The balance must be at least 500; exactly 500 buys slot 3 and leaves 0.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // The item image switches to personaje[3] once slot 3 is owned.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        // The achievement call also runs when this click only opened the coin shop.
        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 4 handler, identical in flow to the others apart from j = 4.
    /// </summary>
    public void boton4()
    {
        int j = 4;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Reads "personaje4" to choose the branch.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Reselecting slot 4 closes the character panel through cerrarTiendaPersonajes.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // Charge, then persist ownership, then move the selection to slot 4.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // Removes the coin icon at index 4 of imagenMoneda.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Not enough coins: the coin shop opens and slot 4 is left untouched.
            abrirTienda();
        }
        // Coin labels are refreshed whichever branch ran.
        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 5 handler.
    /// </summary>
    public void boton5()
    {
        int j = 5;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Key "personaje5" equal to 1 means owned.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // With a previous selection of 2, slot 2 returns to "Select" with the orange sprite.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Stores slot 5 as the current character.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // The panel closes only when slot 5 was already the selection before this click.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // A balance of 800 leaves 300 after the purchase.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Sets the slot 5 item image to its character sprite.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Falls back to the coin shop when the balance is under 500.
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 6 handler, using index 6 in every panel array.
    /// </summary>
    public void boton6()
    {
        int j = 6;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Owned check on "personaje6".
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Moves the stored selection to slot 6.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // A second click on the selected slot 6 closes the shop.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // Coins are taken before ownership is recorded.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Shows personaje[6] as the shop item image.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // The coin icon for slot 6 is removed on purchase.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        // The achievement call runs after each slot 6 click.
        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 7 handler.
    /// </summary>
    public void boton7()
    {
        int j = 7;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Reads "personaje7" from PlayerPrefs.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // Previous selections of 15 or more are not reset, because this check skips them.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Slot 7 becomes the current character.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Closing happens only on reselection, not on the first selection of slot 7.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // At 500 coins or more slot 7 is bought and selected in one click.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Slot 7's item image becomes the character sprite.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Too few coins: the coin shop opens instead.
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 8 handler; the panel arrays must reach index 8.
    /// </summary>
    public void boton8()
    {
        int j = 8;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Owned when "personaje8" is 1.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Records slot 8 as the selection.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Reselecting slot 8 closes the panel.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // 900 coins become 400 after buying slot 8.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // Removes the slot 8 coin icon after the purchase.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Coin shop fallback; no charge is made.
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 9 handler.
    /// </summary>
    public void boton9()
    {
        int j = 9;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Branches on "personaje9".
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Stores slot 9 as the current character.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // If slot 9 was already selected, the shop closes after the labels are rewritten.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // Charges precioPersonaje and persists ownership of slot 9.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Shows the slot 9 character sprite in the shop item.
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Coin shop when the balance is below 500.
            abrirTienda();
        }

        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }

    /// <summary>
    /// Slot 10 handler, the highest index here. Every TiendaPersonajes array it touches must hold
    /// at least eleven elements.
    /// </summary>
    public void boton10()
    {
        int j = 10;
        GameObject.Find("Sonidos").GetComponent<sonidosLiga>().sonidoClick();

        int jugadoractual = DB.miJugadorActual();
        
        // Key "personaje10" decides the branch.
        if(PlayerPrefs.GetInt("personaje"+j)==1)
        {
            // A previous selection of 10 passes this check, since 10 is below 15.
            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            // Slot 10 becomes the selection.
            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // Closes the panel when slot 10 was already selected.
            if(j==jugadoractual)
            {
                cerrarTiendaPersonajes();
            }
        }
        else if (DB.getCoins() >= precioPersonaje)
        {
            // With exactly 500 coins slot 10 is bought and the balance reaches 0.
            DB.setCoins(-precioPersonaje);
            PlayerPrefs.SetInt("personaje"+j,1);

            if(jugadoractual<15)
            {
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().text = "Select";
                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[jugadoractual].GetComponent<Text>().color = verde;

                GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[jugadoractual].GetComponent<Image>().sprite=botonNaranja;
            }

            DB.miJugadorLiga(j);

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().text = "Selected";
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().textoBoton[j].GetComponent<Text>().color = Color.white;

            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().botonesComprarPersonajes[j].GetComponent<Image>().sprite=botonVerde;

            // The item image at index 10 becomes personaje[10].
            GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().ArticuloTienda[j].GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().personaje[j];

            // Removes imagenMoneda[10] once slot 10 is owned.
            Destroy(GameObject.FindGameObjectWithTag("TiendaPersonajes").GetComponent<TiendaPersonajes>().imagenMoneda[j]);
        }
        else
        {
            // Not enough coins: the coin shop opens.
            abrirTienda();
        }
        // Rewrites every coin label with the current balance.
        GameObject[] coins = GameObject.FindGameObjectsWithTag("Text_coins");
        foreach (GameObject coin in coins)
        {
            coin.GetComponent<Text>().text = (DB.getCoins()).ToString();
        }

        // The achievement call ends every slot 10 click, whatever branch ran.
        GameObject.Find("LogrosRankingGoooglePlay").GetComponent<logrosGooglePlay>().desbloquearPersonaje();
    }
}
