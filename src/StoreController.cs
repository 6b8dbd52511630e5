/*
 * Shows the shop with either the coins tab or the AppObj tab. It fills price labels from
 * IAPHelper's localized product prices, falling back to a fixed table, and starts purchases by
 * product index. Closing reports 1 to the stored callback if a buy button was pressed since the
 * last OnShow, else 0. It then clears GlobalContext.StoreActive and, when
 * GlobalContext.NeedHuanYuan is set, spawns an effect under FruitModeLayer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class StoreController : MonoBehaviour {

	public Button btnCoins;
	public Button btnAppp;

	public Sprite noneImg;
	public Sprite selectedImg;
	private System.Action<int> _callBack;
	public GameObject CoinsObj;
	public GameObject AppObj;
	private bool clickBuy = false;

	public Text[] CoinPriceTexts;
	public Text[] ApplePriceTexts;
	/// <summary>
	/// Fallback prices indexed like products: 0 to 5 for the coins tab, 6 onward for the other tab.
	/// </summary>
	public string[] DefaultPrice ={"$99.99","$49.99","$19.99","$9.99"
		,"$4.99","$1.99","$99.99","$29.99","$9.99","$6.99","$1.99"};

	public void HuanYuan() {
		GlobalContext.StoreActive=false;
		if (GlobalContext.NeedHuanYuan) {
			Transform root = GameObject.Find("FruitModeLayer").transform;
			GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbHuanFruit + "AppJin"));
			copy.transform.SetParent(root);
		}
		GlobalContext.NeedHuanYuan=false;
	}

	public void OnShow(bool isCoins, System.Action<int> _callBack) {
		// Kept across later OnShow(bool) calls, which do not reset it.
		this._callBack = _callBack;
		OnShow(isCoins);
	}

	public void OnShow(bool isCoins) {
		clickBuy=false;
		this.gameObject.SetActive(true);
		GlobalContext.StoreActive=true;
		btnCoins.GetComponent<Image>().sprite=noneImg;
		btnAppp.GetComponent<Image>().sprite=noneImg;
		CoinsObj.SetActive(false);
		AppObj.SetActive(false);
		if (isCoins) {
			CoinsObj.SetActive(true);
			btnCoins.GetComponent<Image>().sprite=selectedImg;
		} else {
			btnAppp.GetComponent<Image>().sprite=selectedImg;
			AppObj.SetActive(true);
		}
		InitPrice(isCoins);
	}

	public void OnClose() {
		this.gameObject.SetActive(false);
		if (_callBack!=null) {
			// clickBuy records a button press, not a completed purchase.
			_callBack(clickBuy?1:0);
		}

		HuanYuan();
	}

	public void OnButtonClick(int index) {
		clickBuy = true;
		IAPHelper.Instance.BuyConsumeItem(index);
	}

	public void InitPrice(bool isCoin) {
		if (isCoin) {
			for (int i=0; i<CoinPriceTexts.Length; i++) {
				string price = GetItemPrice(i);
				if (CoinPriceTexts[i]!=null) {
					CoinPriceTexts[i].text = price;
				}
			}
		} else {
			for (int i=0; i<ApplePriceTexts.Length; i++) {
				// The second tab's products start at index 6, so label i reads product i + 6.
				string price = GetItemPrice(i+6);
				if (ApplePriceTexts[i]!=null) {
					ApplePriceTexts[i].text = price;
				}
			}
		}
	}

	public string GetItemPrice(int index) {
		Product item = IAPHelper.Instance.GetConsumeProduct(index);
		if (item!=null) {
			return item.metadata.localizedPriceString;
		}
		// Used when IAPHelper returns no product; index must be below DefaultPrice's length.
		return DefaultPrice[index];
	}
}
