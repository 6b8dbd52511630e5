/*
 * Fills a shop scroll panel with one button per item at start. When IsProps is false it lists
 * every knife and then every background; otherwise it lists every consumable in Config.PropsList.
 * Each list ends with one ComingSoon tile. Each button's listener passes its PropsInfo to
 * PropsClickEvent.ButtonClick. Each item is appended to Config.ScrollList in button order, and
 * PropsClickEvent uses that order to index its highlight and lock images. Last, it selects a
 * default item: the equipped knife, or a consumable chosen by
 * GlobalContext.Current.ResourceBarFlag.
 */
using UnityEngine;
using Assets.Scripts.Entity;
using UnityEngine.UI;

public class PropsListInfo : MonoBehaviour {

	public bool IsProps;
	public GameObject ButtonPanel;
	public GameObject CreatePrefabs;
	public GameObject ComingSoon;
	/// <summary>
	/// Title sprites are indexed by P_ID, not by list position, so every P_ID must be below its
	/// array's length.
	/// </summary>
	public Sprite[] KifeTitleImage=new Sprite[22];
	public Sprite[] BGTitleImage=new Sprite[10];
	public Sprite[] PropsTitleImage=new Sprite[12];
	private PropsClickEvent propsEvent;
	
	/// <summary>
	/// Row height used to size ButtonPanel; the ComingSoon tile is not counted.
	/// </summary>
	float ItemHeight = 140;


	// Use this for initialization
	void Start () {
		propsEvent = GameObject.Find("EventSystem").GetComponent<PropsClickEvent>();
		// Cleared first so the list holds only this panel's items, in button order.
		Config.ScrollList.Clear();
		if (!IsProps) {
			for (int i=0; i<Config.GoodsKnifeList.Count; i++) {
				// Declared inside the loop so each listener captures its own item rather than the
				// last one.
				PropsInfo pInfo = Config.GoodsKnifeList[i];
				GameObject copyobj = Instantiate(CreatePrefabs);
				// Child 1 holds the title image and child 2 the lock; the lock is scaled to zero
				// for knives already owned.
				copyobj.transform.GetChild(1).GetComponent<Image>().sprite=KifeTitleImage[pInfo.P_ID];
				copyobj.GetComponentInChildren<Text>().text = pInfo.P_Title;
				if (Config.Settings.KnifeList.Contains(pInfo.P_ID)) {
					copyobj.transform.GetChild(2).GetComponent<Image>().transform.localScale=Vector3.zero;
				}

				copyobj.transform.SetParent(ButtonPanel.transform);
				copyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				RectTransform pos = copyobj.GetComponent<RectTransform>();
				// Raised 10 units from the prefab position; consumable rows keep their y.
				pos.localPosition = new Vector3(pos.localPosition.x, pos.localPosition.y + 10, 0);
				Button btn = copyobj.GetComponent<Button>();
				// Names restart at 0 for the backgrounds, so a name alone does not identify a row.
				btn.name=i.ToString();
				btn.onClick.AddListener(()=>{
					propsEvent.ButtonClick(pInfo);
				});
				Config.ScrollList.Add(pInfo);
			}
			for (int i=0; i<Config.GoodsBGList.Count; i++) {
				GameObject copyobj = Instantiate(CreatePrefabs);
				PropsInfo pInfo = Config.GoodsBGList[i];
				copyobj.transform.GetChild(1).GetComponent<Image>().sprite=BGTitleImage[pInfo.P_ID];
				if (Config.Settings.BGList.Contains(pInfo.P_ID)) {
					copyobj.transform.GetChild(2).GetComponent<Image>().transform.localScale=Vector3.zero;
				}
				copyobj.GetComponentInChildren<Text>().text = pInfo.P_Title;

				copyobj.transform.SetParent(ButtonPanel.transform);
				copyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				RectTransform pos = copyobj.GetComponent<RectTransform>();
				pos.localPosition = new Vector3(pos.localPosition.x, pos.localPosition.y + 10, 0);
				Button btn = copyobj.GetComponent<Button>();
				btn.name=i.ToString();
				btn.onClick.AddListener(()=>{
					propsEvent.ButtonClick(pInfo);
				});
				Config.ScrollList.Add(pInfo);
			}

			GameObject copy = Instantiate(ComingSoon);
			copy.transform.SetParent(ButtonPanel.transform);
			copy.transform.localScale = new Vector3(1f, 1f, 1f);
			RectTransform posSoon = copy.GetComponent<RectTransform>();
			posSoon.localPosition = new Vector3(posSoon.localPosition.x, posSoon.localPosition.y, 0);

			RectTransform pps = ButtonPanel.GetComponent<RectTransform>();
			// Example: 8 knives and 4 backgrounds give a height of 140 * 12 = 1680.
			pps.sizeDelta = new Vector2(260f, ItemHeight * (Config.GoodsKnifeList.Count + Config.GoodsBGList.Count));
			pps.localPosition = new Vector3(-20f, -2040, 0);

			// Selects the equipped knife; if no knife matches, nothing is selected.
			for (int i=0; i<Config.GoodsKnifeList.Count; i++) {
				if (Config.GoodsKnifeList[i].P_ID==Config.Settings.DaoFengCurrentIndex) {
					propsEvent.ButtonClick(Config.GoodsKnifeList[i]);
					break;
				}
			}
		} else {
			for (int i=0; i<Config.PropsList.Count; i++) {
				GameObject copyobj = Instantiate(CreatePrefabs);
				PropsInfo pInfo = Config.PropsList[i];
				// Consumables are never locked, so every lock image is hidden.
				copyobj.transform.GetChild(2).GetComponent<Image>().transform.localScale=Vector3.zero;
				copyobj.transform.GetChild(1).GetComponent<Image>().sprite=PropsTitleImage[pInfo.P_ID];
				copyobj.GetComponentInChildren<Text>().text = pInfo.P_Title;

				copyobj.transform.SetParent(ButtonPanel.transform);
				copyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				RectTransform pos = copyobj.GetComponent<RectTransform>();
				pos.localPosition = new Vector3(pos.localPosition.x, pos.localPosition.y, 0);
				Button btn = copyobj.GetComponent<Button>();
				btn.name=i.ToString();
				btn.onClick.AddListener(()=>{
					propsEvent.ButtonClick(pInfo);
				});
				Config.ScrollList.Add(pInfo);
			}

			GameObject copy = Instantiate(ComingSoon);
			copy.transform.SetParent(ButtonPanel.transform);
			copy.transform.localScale = new Vector3(1f, 1f, 1f);
			RectTransform posSoon = copy.GetComponent<RectTransform>();
			posSoon.localPosition = new Vector3(posSoon.localPosition.x, posSoon.localPosition.y, 0);

			RectTransform pps = ButtonPanel.GetComponent<RectTransform>();
			pps.sizeDelta = new Vector2(550, ItemHeight * Config.PropsList.Count);

			// A nonzero flag is used as a PropsList index and then reset so it applies once; zero
			// selects index 1.
			if (GlobalContext.Current.ResourceBarFlag!=0) {
				propsEvent.ButtonClick(Config.PropsList[GlobalContext.Current.ResourceBarFlag], false, true);
				GlobalContext.Current.ResourceBarFlag=0;
			} else {
				propsEvent.ButtonClick(Config.PropsList[1], false, true);
			}
		}
	}
}
