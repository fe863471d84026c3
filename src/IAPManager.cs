/*
 * Sets up Unity IAP with four consumable coin packs and two non-consumable unlocks, and caches
 * their localized price strings in static fields for the shop UI. Completed purchases are turned
 * into saved rewards. The store controller and extensions are static, so the store initializes
 * once and later instances only reread prices in Start. A purchase goes from a Buy* button handler
 * through BuyProductID to the store, which calls back ProcessPurchase. That method writes coins or
 * flags through PlayerPrefs and DB and refreshes every Text tagged Text_coins.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class IAPManager : MonoBehaviour, IStoreListener {

	// IDs de compras
	public static string PRODUCT_75_coins = "75coins";
	public static string PRODUCT_500_coins = "500coins";
	public static string PRODUCT_1500_coins = "1500coins";
	public static string PRODUCT_4500_coins = "4500coins";
	public static string PRODUCT_NO_ADS = "noads";
	public static string PRODUCT_DUPLICAR_COINS = "duplicarcoins";

	// Referencias al controlador de Compras InApp y a sus "extensiones"
	private static IStoreController m_StoreController;
	/// <summary>
	/// Both fields are set only in OnInitialized, and IsInitialized requires both to be non-null.
	/// </summary>
	private static IExtensionProvider m_StoreExtensionProvider;

	// Precios
	public static string DuplicarCoins;
	/// <summary>
	/// These are filled by leerPrecios and stay null until the store has initialized at least once.
	/// </summary>
	public static string Compra1;
	public static string Compra2;
	public static string Compra3;
	public static string Compra4;
	public static string NoAds;


	void Start(){
		// A controller left by an earlier instance means the store is ready, so only the price
		// fields are refreshed.
		if (m_StoreController == null){ InitializePurchasing(); }
		else { leerPrecios(); }
	}

	private void leerPrecios(){
		// Reads one product per ID; these IDs match the ones registered in InitializePurchasing.
		DuplicarCoins = m_StoreController.products.WithID(PRODUCT_DUPLICAR_COINS).metadata.localizedPriceString;
		Compra1 = m_StoreController.products.WithID(PRODUCT_75_coins).metadata.localizedPriceString;
		Compra2 = m_StoreController.products.WithID(PRODUCT_500_coins).metadata.localizedPriceString;
		Compra3 = m_StoreController.products.WithID(PRODUCT_1500_coins).metadata.localizedPriceString;
		Compra4 = m_StoreController.products.WithID(PRODUCT_4500_coins).metadata.localizedPriceString;
		NoAds = m_StoreController.products.WithID(PRODUCT_NO_ADS).metadata.localizedPriceString;
	}
		

	/// <summary>
	/// Método a llamar cuando iniciamos nuestro sistema de compras
	/// </summary>
	public void InitializePurchasing() {
		// Prevents registering the products and initializing the store twice.
		if (IsInitialized()){ return; }

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		builder.AddProduct(PRODUCT_75_coins, ProductType.Consumable);
		builder.AddProduct(PRODUCT_500_coins, ProductType.Consumable);
		builder.AddProduct(PRODUCT_1500_coins, ProductType.Consumable);
		builder.AddProduct(PRODUCT_4500_coins, ProductType.Consumable);
		builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_DUPLICAR_COINS, ProductType.NonConsumable);

		// Initialization is asynchronous: the store later calls OnInitialized or
		// OnInitializeFailed on this object.
		UnityPurchasing.Initialize(this, builder);
	}


	private bool IsInitialized() {
		return (m_StoreController != null && m_StoreExtensionProvider != null);
	}
		
	public void Buy75Coins(){
		BuyProductID(PRODUCT_75_coins);
	}
		
	public void Buy500Coins(){
		BuyProductID(PRODUCT_500_coins);
	}

	public void Buy1500Coins(){
		BuyProductID(PRODUCT_1500_coins);
	}

	public void Buy4500Coins(){
		BuyProductID(PRODUCT_4500_coins);
	}

	public void BuyNoAds(){
		BuyProductID(PRODUCT_NO_ADS);
	}

	public void BuyDuplicarCoins(){
		BuyProductID(PRODUCT_DUPLICAR_COINS);
	}
		
	/// <summary>
	/// Método de compra
	/// </summary>
	/// <param name="productId">PRODUCTO DE COMPRA</param>
	void BuyProductID(string productId) {
		if (IsInitialized()) {

			Product product = m_StoreController.products.WithID(productId);

			// A product the store does not know, or one that cannot be bought right now, is only
			// logged.
			if (product != null && product.availableToPurchase) {
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

				// The result arrives later through ProcessPurchase or OnPurchaseFailed.
				m_StoreController.InitiatePurchase(product);
			}// comprobación de disponibilidad
			else {
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}// comprobamos inicialización
		else {
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}

	// Evento de inicialización correcto
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
		Debug.Log("OnInitialized: PASS");

		// guardamos los controladores
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
		// Prices are read as soon as the controller exists, because the static fields are empty
		// until now.
		leerPrecios();
	}

	// Evento de inicialización fallida
	public void OnInitializeFailed(InitializationFailureReason error) {
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}
		
	// Evento de compra OK.
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {

		if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_75_coins, System.StringComparison.Ordinal)) {
			// Coins are added straight to PlayerPrefs, not through DB.setCoins, so the coin
			// doubler does not change purchased amounts.
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 2000);
			// Every on-screen coin label is refreshed from the new balance.
			GameObject[] text_coins = GameObject.FindGameObjectsWithTag ("Text_coins");
			foreach (GameObject t in text_coins) {
				t.GetComponent<Text> ().text = DB.getCoins ().ToString ();
			}
		}
		else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_500_coins, System.StringComparison.Ordinal)) {
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 10000);
			GameObject[] text_coins = GameObject.FindGameObjectsWithTag ("Text_coins");
			foreach (GameObject t in text_coins) {
				t.GetComponent<Text> ().text = DB.getCoins ().ToString ();
			}
		}
		else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_1500_coins, System.StringComparison.Ordinal)) {
			// The two larger packs also turn off ads as part of the reward.
			DB.comprarNoAds ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 25000);
			GameObject[] text_coins = GameObject.FindGameObjectsWithTag ("Text_coins");
			foreach (GameObject t in text_coins) {
				t.GetComponent<Text> ().text = DB.getCoins ().ToString ();
			}
		}
		else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_4500_coins, System.StringComparison.Ordinal)) {
			DB.comprarNoAds ();
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 150000);
			GameObject[] text_coins = GameObject.FindGameObjectsWithTag ("Text_coins");
			foreach (GameObject t in text_coins) {
				t.GetComponent<Text> ().text = DB.getCoins ().ToString ();
			}
		}
		else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, System.StringComparison.Ordinal)) {
			Debug.Log ("Has Comprado NoADS");
			DB.comprarNoAds();
		}
		else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_DUPLICAR_COINS, System.StringComparison.Ordinal)) {
			Debug.Log ("Has Comprado DuplicarCoins");
			// The non-consumables only set a flag. DB's Awake reads noAdsComprado on the next
			// scene load, and setCoins reads the doubler flag.
			DB.setComprarDuplicadorMonedas ();
		}
		// el producto es desconocido
		else {
			// Unknown IDs are logged, and they are still reported as complete below.
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// retornamos que hemos gestionado la compra (false si no, se repetiría la compra en el siguiente inicio)
		return PurchaseProcessingResult.Complete;
	}


	// evento de error del producto
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
		// Logs the store-specific ID; no reward or saved state changes on failure.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

}
