/*
 * Drives the shop detail panel. ButtonClick stores the chosen PropsInfo and fills in its
 * description, price and currency icon. It decides whether an owned knife or background is the
 * equipped one, and highlights the entry at the item's position in Config.ScrollList. OnToBuyProps
 * then acts on that stored item: it equips an owned knife or background, charges coins or tickets,
 * or hands money items to the resources bar. It returns false while no item has been clicked, so
 * ButtonClick must run first. HuanYuanFruit, Show_HideSelected and the HuanYuan coroutine share
 * one lazily created restore effect object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Helpers;
using Assets.Scripts.Entity;

public class PropsClickEvent : MonoBehaviour {

	public Sprite[] IconArray = new Sprite[3];
	// 0 金币 1 门票 2 钞票

	public Sprite[] HuanArray = new Sprite[2];
	// 0 还原成功 1 还原失败

	public Camera cameraSelf;
	public GameObject targetObj;
	/// <summary>
	/// The item last passed to ButtonClick; OnToBuyProps reads it, so a purchase acts on the most
	/// recently shown item.
	/// </summary>
	private PropsInfo currentInfo;
	public Transform parentTrans;
	public GameObject JiaGeObj;
	public Text DisplayMsg;
	public Text Price;
	public Image IconImage;

	/// <summary>
	/// Sprite renderer inside huanYuanObj; it stays null until HuanYuanFruit has run, and
	/// ButtonClick sets it to HuanArray[0] or [1] from isSucc.
	/// </summary>
	private SpriteRenderer HuanImage;

	public GameObject ButtonPanel;

	public GameObject canHide;
	public GameObject SelectedObj;
	private GameObject huanYuanObj;

	private ResourcesBarController resourceBar;

	/// <summary>
	/// Both lists are rebuilt by tag from ButtonPanel's child images on every ButtonClick, then
	/// indexed with an item's position in Config.ScrollList, so the hierarchy order must match that
	/// list.
	/// </summary>
	private List<Image> ChooseBGList = new List<Image> ();
	private List<Image> LockBGList = new List<Image> ();
	/// <summary>
	/// Currency of the last shortfall; GetMoreCallBack reads it later, after the not-enough dialog
	/// closes.
	/// </summary>
	private NeedType needType;

	// Use this for initialization
	void Start () {
		// Creates and shows the restore effect at start, which also sets HuanImage for later
		// ButtonClick calls.
		HuanYuanFruit();
		resourceBar = GameObject.Find("ResourcesBar").GetComponent<ResourcesBarController>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Creates the restore effect object once at the target's screen position converted to world
	/// space on the z = 0 plane, then reuses it and shows it again on later calls.
	/// </summary>
	private void HuanYuanFruit() {
		if (huanYuanObj==null) {
			// The canvas overlays the screen, so the target's position is in screen pixels.
			Vector3 targetPos = targetObj.GetComponent<RectTransform>().position;
			// Example: a camera at z = -10 gives a depth of 10 in front of it.
			targetPos.z = -cameraSelf.transform.position.z;
			targetPos = cameraSelf.ScreenToWorldPoint(targetPos);
			huanYuanObj =  Instantiate(Resources.Load<GameObject>(Config.PrefbHuanFruit + "ShuiMiTao"), targetPos, new Quaternion());
		}
		huanYuanObj.SetActive(true);
		// Fetched on every call, so HuanImage follows the live instance.
		HuanImage = huanYuanObj.GetComponentInChildren<SpriteRenderer>();
	}
	private void ReSetSelectBG() {
		// Clearing first keeps repeated clicks from appending duplicates; images with other tags
		// are ignored.
		ChooseBGList.Clear ();
		LockBGList.Clear ();
		Image[] imgSource = ButtonPanel.GetComponentsInChildren<Image> ();
		for (int i=0; i<imgSource.Length; i++) {
			if (imgSource[i].tag.Equals("ChooseBG")) {
				ChooseBGList.Add(imgSource[i]);
			} else if (imgSource[i].tag.Equals("LockedTitle")) {
				LockBGList.Add(imgSource[i]);
			}
		}
	}
	public void ButtonClick(PropsInfo info, bool isLockClick=false, bool isResourceBar=false) 
	{
		currentInfo = info;
		AudioManager.Current.PlaySound(0);
		ReSetSelectBG ();
		// The price block is shown by default, and the owned-item branches below hide it again.
		if (JiaGeObj != null) {
			JiaGeObj.SetActive(true);
		}

		DisplayMsg.text = info.P_Dis;
		Price.text = info.P_Sprice;

		// A PropBuyType not listed here leaves the previous icon in place.
		switch (info.P_BuyType) {
		case PropBuyType.Coins:
			IconImage.sprite = IconArray[0];
			break;
		case PropBuyType.Tickets:
			IconImage.sprite = IconArray[1];
			break;
		case PropBuyType.Money:
			IconImage.sprite = IconArray[2];
			break;
		}

		// isSucc picks the restore sprite at the end. It turns false only for an owned knife or
		// background that is not the equipped one; unowned items and other types keep true.
		bool isSucc =true;
		// Other prop types skip this switch, so canHide and the selected marker keep their
		// previous state.
		switch (currentInfo.P_Type) {
		case PropsType.BG:
			if (Config.Settings.BGList.Contains(currentInfo.P_ID)) {
				JiaGeObj.SetActive(false);
				if (currentInfo.P_ID==Config.Settings.BackGroundCurrentIndex) {
					// Equipped: hides the restore effect and canHide, and shows the selected
					// marker.
					Show_HideSelected(true);
				} else {
					Show_HideSelected(false);
					isSucc=false;
				}
			} else {
				Show_HideSelected(false);
				isSucc=true;
			}
			break;
		case PropsType.Knife:
			if (Config.Settings.KnifeList.Contains(currentInfo.P_ID)) {
				JiaGeObj.SetActive(false);
				if (currentInfo.P_ID==Config.Settings.DaoFengCurrentIndex) {
					Show_HideSelected(true);
				} else {
					Show_HideSelected(false);
					isSucc=false;
				}
			} else {
				Show_HideSelected(false);
				isSucc=true;
			}
			break;
		}

		// Every highlight is first made fully transparent, then only the entry at info's
		// ScrollList position is made opaque.
		for (int i=0; i<ChooseBGList.Count; i++) {
			ChooseBGList[i].sprite=IconArray[2];
			ChooseBGList[i].color = new Color(ChooseBGList[i].color.r, ChooseBGList[i].color.g, ChooseBGList[i].color.b, 0f);
		}
		for (int i=0; i<Config.ScrollList.Count; i++) {
			if (Config.ScrollList[i].Equals(info)) {
				ChooseBGList[i].sprite=IconArray[3];
				ChooseBGList[i].color = new Color(ChooseBGList[i].color.r, ChooseBGList[i].color.g, ChooseBGList[i].color.b, 1f);
				break;
			}
		}
		// Set for equippables that were just bought or equipped: records ownership in
		// Config.Settings without duplicates and hides the item's lock.
		if (isLockClick) {
			// OnToBuyProps calls this with isLockClick after equipping an owned item too.
			if(info.P_Type==PropsType.BG) {
				if (!Config.Settings.BGList.Contains(currentInfo.P_ID)) {
					Config.Settings.BGList.Add(currentInfo.P_ID); 
				}
			} else {
				// Every non-BG type lands here, is added to KnifeList and triggers ChangeDaoFeng.
				if (!Config.Settings.KnifeList.Contains(currentInfo.P_ID)) {
					Config.Settings.KnifeList.Add(currentInfo.P_ID);
				}
				PlayerControl.Current.ChangeDaoFeng();
				//切换后要载入新的飞镖
			}
			for (int i=0; i<Config.ScrollList.Count; i++) {
				if (Config.ScrollList[i].Equals(info)) {
					// Scaling to zero hides the lock without disabling it, the same way
					// PropsListInfo hides locks for owned items.
					LockBGList[i].transform.localScale =Vector3.zero;
					break;
				}
			}
		}
		// Moves ButtonPanel vertically to a fixed y for each consumable type, keeping x; other
		// types leave the position unchanged.
		if (isResourceBar) {
			RectTransform pos = ButtonPanel.GetComponent<RectTransform>();
			float x=pos.anchoredPosition.x;
			if (info.P_Type==PropsType.DefBomb) {
				pos.anchoredPosition=new Vector3(x, -850, 0);
			} else if (info.P_Type==PropsType.SuperFruit) {
				pos.anchoredPosition=new Vector3(x, -286, 0);
			} else if (info.P_Type==PropsType.SuperDarts) {
				pos.anchoredPosition=new Vector3(x, -108, 0);
			} else if (info.P_Type==PropsType.SuperTimes) {
				pos.anchoredPosition=new Vector3(x, 296, 0);
			}
		}
		if (HuanImage!=null) {
			if (isSucc) {
				HuanImage.sprite=HuanArray[0];
			} else {
				HuanImage.sprite=HuanArray[1];
			}
		}
	}
	/// <summary>
	/// true hides the restore effect, if active, and canHide, then shows SelectedObj; false reshows
	/// the effect through HuanYuanFruit and reverses the other two.
	/// </summary>
	private void Show_HideSelected(bool isShow) {
		if (isShow) {
			if (huanYuanObj!=null) {
				if (huanYuanObj.activeSelf) {
					huanYuanObj.SetActive(!isShow);
				}
			}
			canHide.SetActive(!isShow);
			SelectedObj.SetActive(isShow);
		} else {
			HuanYuanFruit();
			canHide.SetActive(!isShow);
			SelectedObj.SetActive(isShow);
		}
	}
	/// <summary>
	/// Returns true when the item was equipped, paid for or sent to the money flow. Returns false
	/// when nothing is selected or funds fall short; a shortfall also opens the not-enough dialog.
	/// </summary>
	public bool OnToBuyProps() {
		if (currentInfo==null) {
			return false;
		}
		// Coins is the default; only the tickets branch changes it.
		needType = NeedType.NeedCoins;
		int result = 0;
		bool isSucc = false;
		bool isOther = false;
		// Knives and backgrounds are one-time unlocks in any currency; every other type stacks and
		// is always paid in coins.
		if (currentInfo.P_Type == PropsType.Knife || currentInfo.P_Type == PropsType.BG) {
			if (currentInfo.P_Type==PropsType.Knife && Config.Settings.KnifeList.Contains(currentInfo.P_ID)) {
				Config.Settings.DaoFengCurrentIndex=currentInfo.P_ID;
				isSucc=true;
			} else if (currentInfo.P_Type==PropsType.BG && Config.Settings.BGList.Contains(currentInfo.P_ID)) {
				Config.Settings.BackGroundCurrentIndex=currentInfo.P_ID;
				isSucc=true;
			} else {
				switch(currentInfo.P_BuyType) {
				case PropBuyType.Coins:
					// Example: with 500 coins and a price of 800 the check fails and result = 800
					// - 500 = 300. int.Parse throws if P_Sprice is not an integer.
					if (Config.Settings.AllCoins-int.Parse(currentInfo.P_Sprice)>=0) {
						Config.Settings.AllCoins -= int.Parse(currentInfo.P_Sprice);
						isSucc=true;
						AudioManager.Current.PlaySound(23);
					} else {
						result=int.Parse(currentInfo.P_Sprice)-Config.Settings.AllCoins;
						needType=NeedType.NeedCoins;
					}
					break;
				case PropBuyType.Money:
					// Counts as success without charging here; isOther then skips the equip and
					// restore steps below.
					isSucc=true;
					isOther=true;
					resourceBar.OnCoins();
					break;
				case PropBuyType.Tickets:
					if (Config.Settings.AllTickets-int.Parse(currentInfo.P_Sprice)>=0) {
						Config.Settings.AllTickets -= int.Parse(currentInfo.P_Sprice);
						isSucc=true;
						AudioManager.Current.PlaySound(23);
					} else {
						result=int.Parse(currentInfo.P_Sprice)-Config.Settings.AllTickets;
						needType=NeedType.NeedTickets;
					}
					break;
				}
			}
		} else {
			// On success the stock of the matching type grows by P_Count; an unlisted type is
			// charged but adds nothing.
			if (Config.Settings.AllCoins-int.Parse(currentInfo.P_Sprice)>=0) {
				Config.Settings.AllCoins -= int.Parse(currentInfo.P_Sprice);
				
				switch (currentInfo.P_Type) {
				case PropsType.DefBomb:
					Config.Settings.AllDefBombs += currentInfo.P_Count;
					break;
				case PropsType.SuperFruit:
					Config.Settings.AllSuperFruits += currentInfo.P_Count;
					break;
				case PropsType.SuperDarts:
					Config.Settings.AllSuperDarts += currentInfo.P_Count;
					break;
				case PropsType.SuperTimes:
					Config.Settings.AllSuperTimes += currentInfo.P_Count;
					break;
				}
				isSucc=true;
			} else {
				result=int.Parse(currentInfo.P_Sprice)-Config.Settings.AllCoins;
				needType=NeedType.NeedCoins;
			}
		}
		// Consumables play the restore effect after a delay. Equippables are marked current, then
		// ButtonClick reruns with isLockClick to record ownership and refresh the highlights.
		if (isSucc) {
			if (!isOther) {
				if (currentInfo.P_Type!=PropsType.Knife && currentInfo.P_Type!=PropsType.BG) {
					StartCoroutine("HuanYuan");
				} else {
					if (currentInfo.P_Type==PropsType.Knife) {
						Config.Settings.DaoFengCurrentIndex=currentInfo.P_ID;
					} else {
						Config.Settings.BackGroundCurrentIndex=currentInfo.P_ID;
					}
					ButtonClick(currentInfo, true);
					Show_HideSelected(true);
				}
			}
		} else {
			// The callback may fire later; needType keeps this shortfall's currency until the next
			// purchase.
			NotEnoughController.ShowNotEnough(result, needType, parentTrans, GetMoreCallBack);
		}
		// Refreshes the resource display on every path, failures included.
		resourceBar.ReBindData();
		return isSucc;
	}
	/// <summary>
	/// flag 1 opens the coins flow, but only for a coins shortfall; a tickets shortfall or another
	/// flag does nothing.
	/// </summary>
	private void GetMoreCallBack(int flag) {
		if (flag==1) {
			if (needType==NeedType.NeedCoins) {
				resourceBar.OnCoins();
			}
		}
	}
	IEnumerator HuanYuan() {
		// WaitForSeconds uses scaled time, so the 0.8 s pause stretches or stops with
		// Time.timeScale.
		yield return new WaitForSeconds(0.8f);
		canHide.SetActive(true);
		HuanYuanFruit();
	}
}
