/*
 * Fills six price labels from IAPManager's strings on start, with spaces removed. It falls back to
 * a Buy label when the first price text is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class preciosTiendaReales : MonoBehaviour {

    public GameObject Text_doblarCoins;
    public GameObject Text_2000Coins;
    public GameObject Text_10000Coins;
    public GameObject Text_25000Coins;
    public GameObject Text_150000Coins;
    public GameObject Text_noAds;
	// Use this for initialization
	void Start () 
    {
        // Every space is removed, so a string such as "0,99 €" is shown as "0,99€".
        Text_doblarCoins.GetComponent<Text>().text=IAPManager.DuplicarCoins.Replace(" ",string.Empty);
        Text_2000Coins.GetComponent<Text>().text=IAPManager.Compra1.Replace(" ",string.Empty);
        Text_10000Coins.GetComponent<Text>().text=IAPManager.Compra2.Replace(" ",string.Empty);
        Text_25000Coins.GetComponent<Text>().text=IAPManager.Compra3.Replace(" ",string.Empty);
        Text_150000Coins.GetComponent<Text>().text=IAPManager.Compra4.Replace(" ",string.Empty);
        Text_noAds.GetComponent<Text>().text=IAPManager.NoAds.Replace(" ",string.Empty);

        // Only the first label is tested. If it is empty after space removal, all six labels get
        // Buy, including any that did have a price.
        if(Text_doblarCoins.GetComponent<Text>().text==string.Empty)
        {
            Text_doblarCoins.GetComponent<Text>().text="Buy";
            Text_2000Coins.GetComponent<Text>().text="Buy";
            Text_10000Coins.GetComponent<Text>().text="Buy";
            Text_25000Coins.GetComponent<Text>().text="Buy";
            Text_150000Coins.GetComponent<Text>().text="Buy";
            Text_noAds.GetComponent<Text>().text="Buy";
            
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
