using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bar of the player's coins, tickets and golden apples, with the way into the coin store.
/// </summary>
public class ResourcesBarController : MonoBehaviour {

	public Text Txt_Coins;
	public Text Txt_Tickets;
	public Text Txt_GoldApp;

	private StoreController storeController = null;

	void Start () {
		ReBindData();
	}

	public void ReBindData() {
		Txt_Coins.text = Config.Settings.AllCoins.ToString();
		Txt_Tickets.text = Config.Settings.AllTickets.ToString();
		Txt_GoldApp.text = Config.Settings.AllGoldApp.ToString();
	}

	/// <summary>
	/// Opens the coin store on its coin tab; the bar shows the new balances when it closes.
	/// </summary>
	public void OnCoins() {
		if (storeController==null) {
			GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbCommPath + "ShopCanvas"), Vector3.zero, Quaternion.identity);
			storeController = copy.GetComponent<StoreController>();
			copy.name = "ShopCanvas";
		}
		storeController.OnShow(true, StoreCallBack);
	}

	private void StoreCallBack(int flag) {
		ReBindData();
	}
}
