// The host's scenes and prefabs, built in code as the Unity editor would have laid them out: only
// the objects and inspector fields that the game's scripts look up or bind, and buttons wired as a
// scene wires them. Art and sound are blank placeholders, named for what they show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Assets.GameButton;
using Assets.Scripts.Entity;
using Assets.Scripts.Helpers;
using Assets.Scripts.Pause;

public static class Scenes
{
    /// <summary>
    /// These are kept for the Shop scene, which hands them to PropsListInfo on every shop load.
    /// They have no Resources path.
    /// </summary>
    private static GameObject itemPrefab, comingSoonPrefab;

    /// <summary>Registers the prefabs, clips and scenes, and makes the objects that live across scenes.</summary>
    public static void Register()
    {
        // The paths must match what the game's scripts load exactly. For example, MsesageBox.Show
        // loads Config.PrefbCommPath + "MsesageBox", spelling included.
        Engine.Asset(new AudioClip { name = "hurryup" }, Config.MusicHurryPath);
        Engine.Asset(new AudioClip { name = "Background" }, Config.BGMusicPath);
        Engine.Asset(SavePrefab(), Config.PrefbEffectsPath + "SaveObj");
        Engine.Asset(StorePrefab(), Config.PrefbCommPath + "ShopCanvas");
        Engine.Asset(NotEnoughPrefab(), Config.PrefbCommPath + "NotEnough");
        Engine.Asset(MessagePrefab(), Config.PrefbCommPath + "MsesageBox");
        Engine.Asset(SpriteObject("ShuiMiTao"), Config.PrefbHuanFruit + "ShuiMiTao");
        Engine.Asset(SpriteObject("AppJin"), Config.PrefbHuanFruit + "AppJin");
        Engine.Asset(new GameObject("DaoFeng", typeof(ParticleSystem)), Config.DaoFengPath);
        // Engine.Asset marks this as a prefab that never runs, but without a path Resources.Load
        // cannot find it. It reaches the game only through PropsListInfo.CreatePrefabs.
        itemPrefab = Engine.Asset(ItemPrefab());
        comingSoonPrefab = Engine.Asset(UI("ComingSoon", null, typeof(Image)));
        comingSoonPrefab.GetComponent<Image>().sprite = Art("coming_soon");

        // These objects belong to no scene. GameHelper, AudioManager and PlayerControl call
        // DontDestroyOnLoad in Awake, so Host.Start runs a frame before the first LoadScene.
        new GameObject("GameHelper", typeof(GameHelper));
        new GameObject("AudioManager", typeof(AudioManager)).GetComponent<AudioManager>().Sounds =
            Enumerable.Range(0, (int)SceneAudio.TimeOut + 1).Select(i => new AudioClip { name = "sound" + i }).ToArray();
        new GameObject("PlayerControl", typeof(PlayerControl));
        new GameObject("IAPHelper", typeof(IAPHelper));
        LoadingPage loading = new GameObject("LoadingPage", typeof(LoadingPage)).GetComponent<LoadingPage>();
        loading.LoadingItem = UI("Loading", loading.transform);
        loading.RotateItem = UI("Spinner", loading.LoadingItem.transform, typeof(Image)).GetComponent<Image>();

        // Only these four scenes are registered. Loading any other SenceName logs an error and
        // leaves the current scene in place.
        Engine.RegisterScene(SenceName.MenuSreen.ToString(), Menu);
        Engine.RegisterScene(SenceName.KnifeBuyScreen.ToString(), () => Shop(false));
        Engine.RegisterScene(SenceName.PropsBuyScreen.ToString(), () => Shop(true));
        Engine.RegisterScene(SenceName.TimeRushScreen.ToString(), TimeRush);
    }

    private static void Menu()
    {
        Transform canvas = UI("Canvas", null).transform;
        ResourcesBar(canvas);
        QuiteController quit = UI("Quit", canvas, typeof(QuiteController)).GetComponent<QuiteController>();
        quit.AnimaObj = UI("Panel", quit.transform);
        Text question = UI("Question", quit.AnimaObj.transform, typeof(Text)).GetComponent<Text>();
        question.text = "Quit the game?";
        quit.BtnExit = Btn("BtnExit", quit.AnimaObj.transform, "Exit", quit, "OnClickYes");
        quit.BtnTry = Btn("BtnTry", quit.AnimaObj.transform, "Try", quit, "OnClickTry");
        quit.BtnCancle = Btn("BtnCancle", quit.AnimaObj.transform, "Cancel", quit, "OnClickCancle");
        // It is deactivated after wiring so the dialog starts hidden. The engine holds back Awake
        // on its components until the object is first active.
        quit.gameObject.SetActive(false);
        // The persistent listener passes true as ShowQuit's one argument.
        Btn("Back", canvas, "Back", quit, "ShowQuit", true);
        new GameObject("WebViewManager", typeof(UnityWebViewManager));
    }

    private static void Shop(bool isProps)
    {
        // The camera sits at z = -10, facing the scene's objects at z = 0.
        Camera camera = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        Transform canvas = UI("Canvas", null).transform;
        ResourcesBar(canvas);
        PropsClickEvent pane = new GameObject("EventSystem", typeof(PropsClickEvent)).GetComponent<PropsClickEvent>();
        // The icons are named in the order of PropBuyType's Coins, Tickets and Money, with chosen
        // after them.
        pane.IconArray = Arts("coin", "ticket", "money", "chosen");
        pane.HuanArray = Arts("huan_ok", "huan_fail");
        pane.cameraSelf = camera;
        pane.targetObj = UI("FruitTarget", canvas);
        pane.targetObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(200, 0);
        pane.parentTrans = canvas;
        Transform detail = UI("Detail", canvas).transform;
        pane.DisplayMsg = UI("Description", detail, typeof(Text)).GetComponent<Text>();
        pane.JiaGeObj = UI("PriceTag", detail);
        pane.IconImage = UI("PriceIcon", pane.JiaGeObj.transform, typeof(Image)).GetComponent<Image>();
        pane.Price = UI("Price", pane.JiaGeObj.transform, typeof(Text)).GetComponent<Text>();
        pane.canHide = UI("BuyPanel", detail);
        Btn("Buy", pane.canHide.transform, "Buy", pane, "OnToBuyProps");
        pane.SelectedObj = UI("Selected", detail, typeof(Image));
        pane.SelectedObj.GetComponent<Image>().sprite = Art("selected");

        PropsListInfo list = UI("ShopList", canvas, typeof(PropsListInfo)).GetComponent<PropsListInfo>();
        list.IsProps = isProps;
        // The list and the click handler share this one List object.
        list.ButtonPanel = pane.ButtonPanel = UI("List", list.transform);
        list.CreatePrefabs = itemPrefab;
        list.ComingSoon = comingSoonPrefab;
        // There are 22 knife, 10 background and 12 props title sprites, named knife0 to knife21,
        // bg0 to bg9 and props0 to props11.
        list.KifeTitleImage = Arts(Enumerable.Range(0, 22).Select(i => "knife" + i).ToArray());
        list.BGTitleImage = Arts(Enumerable.Range(0, 10).Select(i => "bg" + i).ToArray());
        list.PropsTitleImage = Arts(Enumerable.Range(0, 12).Select(i => "props" + i).ToArray());
        // An overlay canvas is centred on the screen, so what it holds stands at screen pixels.
        canvas.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
    }

    private static void TimeRush()
    {
        Transform canvas = UI("Canvas", null).transform;
        TimeDJS timer = UI("Timer", canvas, typeof(TimeDJS)).GetComponent<TimeDJS>();
        // Element i is the sprite named for digit i, "0" to "9".
        timer.numberSprite = Arts(Enumerable.Range(0, 10).Select(i => i.ToString()).ToArray());
        timer.Fen1 = UI("Fen1", timer.transform, typeof(Image)).GetComponent<Image>();
        timer.Fen2 = UI("Fen2", timer.transform, typeof(Image)).GetComponent<Image>();
        timer.Miao1 = UI("Miao1", timer.transform, typeof(Image)).GetComponent<Image>();
        timer.Miao2 = UI("Miao2", timer.transform, typeof(Image)).GetComponent<Image>();
        timer.LeftWar = UI("LeftWar", timer.transform, typeof(Image));
        timer.LeftWar.GetComponent<Image>().sprite = Art("warning");
        // The warning starts hidden.
        timer.LeftWar.SetActive(false);

        PauseController pause = UI("PauseMenu", canvas, typeof(PauseController)).GetComponent<PauseController>();
        Btn("Pause", pause.transform, "Pause", pause, "Pause");
        Btn("Resume", pause.transform, "Resume", pause, "Resume");
        // With a null target, Btn adds no persistent listener. This runtime listener opens the
        // save-me dialog under this canvas and logs whether the player saved.
        Btn("GameOver", canvas, "Game Over", null, null).onClick.AddListener(() =>
            SaveController.ShowSave(saved => Debug.Log("Save me: " + saved), canvas));

        // Besides LiZiNoPause, the blade object carries the particle components.
        LiZiNoPause blade = new GameObject("BladeParticles", typeof(ParticleEmitter), typeof(ParticleAnimator), typeof(ParticleSystem), typeof(ParticleRenderer), typeof(LiZiNoPause)).GetComponent<LiZiNoPause>();
        blade.ColorType = 1;
        WuZiControl splash = new GameObject("Splash", typeof(WuZiControl)).GetComponent<WuZiControl>();
        UI("Juice", splash.transform, typeof(Image)).GetComponent<Image>().sprite = Art("juice");
        new GameObject("Mesh", typeof(MeshRenderer)).transform.SetParent(splash.transform);
        // The splash takes its colour from Config.XIGUA.
        splash.SetColor(Config.XIGUA.WuZiColor);
    }

    private static void ResourcesBar(Transform canvas)
    {
        ResourcesBarController bar = UI("ResourcesBar", canvas, typeof(ResourcesBarController)).GetComponent<ResourcesBarController>();
        bar.Txt_Coins = UI("Coins", bar.transform, typeof(Text)).GetComponent<Text>();
        bar.Txt_Tickets = UI("Tickets", bar.transform, typeof(Text)).GetComponent<Text>();
        bar.Txt_GoldApp = UI("GoldenApples", bar.transform, typeof(Text)).GetComponent<Text>();
        // This plus-sign button opens the coin store through ResourcesBarController.OnCoins.
        Btn("MoreCoins", bar.transform, "+", bar, "OnCoins");
    }

    /// <summary>The save-me dialog: child 0 holds the SaveController and scales in from zero.</summary>
    private static GameObject SavePrefab()
    {
        GameObject root = UI("SaveObj", null);
        // The SaveController is child 0 of the root, so the root can be parented anywhere while
        // the dialog itself is found by index.
        SaveController save = UI("SaveMe", root.transform, typeof(SaveController)).GetComponent<SaveController>();
        save.transform.localScale = Vector3.zero;
        save.timeBar = UI("TimeBar", save.transform, typeof(Image)).GetComponent<Image>();
        save.Txt_Total = UI("Total", save.transform, typeof(Text)).GetComponent<Text>();
        save.Txt_Need = UI("Need", save.transform, typeof(Text)).GetComponent<Text>();
        Btn("BtnSaveMe", save.transform, "Save Me", save, "OnSaveMe");
        return root;
    }

    /// <summary>The coin store: a tab of six coin packs and one of five golden apple packs, named by their goods ids.</summary>
    private static GameObject StorePrefab()
    {
        GameObject root = UI("ShopCanvas", null, typeof(StoreController));
        StoreController store = root.GetComponent<StoreController>();
        store.noneImg = Art("tab");
        store.selectedImg = Art("tab_selected");
        // OnShow gets true for the coin tab and false for the golden apple tab.
        store.btnCoins = Btn("BtnCoins", root.transform, "Coins", store, "OnShow", true);
        store.btnAppp = Btn("BtnApples", root.transform, "Golden Apples", store, "OnShow", false);
        store.CoinsObj = UI("CoinPacks", root.transform);
        store.AppObj = UI("ApplePacks", root.transform);
        // ConsumeGoodsIds needs at least 11 entries. Buttons 0 to 5 are coin packs and 6 to 10 are
        // apple packs, and each passes its own index to OnButtonClick. The price texts are the
        // buttons' label Texts, left empty here.
        string[] ids = IAPHelper.ConsumeGoodsIds;
        store.CoinPriceTexts = Enumerable.Range(0, 6).Select(i => Label(Btn(ids[i], store.CoinsObj.transform, "", store, "OnButtonClick", i))).ToArray();
        store.ApplePriceTexts = Enumerable.Range(6, 5).Select(i => Label(Btn(ids[i], store.AppObj.transform, "", store, "OnButtonClick", i))).ToArray();
        Btn("BtnClose", root.transform, "Close", store, "OnClose");
        return root;
    }

    private static GameObject NotEnoughPrefab()
    {
        NotEnoughController dialog = UI("NotEnough", null, typeof(NotEnoughController)).GetComponent<NotEnoughController>();
        dialog.Txt_Msg = UI("Msg", dialog.transform, typeof(Text)).GetComponent<Text>();
        Btn("BtnGetMore", dialog.transform, "Get More", dialog, "OnClickGetMore");
        Btn("BtnCancle", dialog.transform, "Cancel", dialog, "OnClickCancle");
        return dialog.gameObject;
    }

    private static GameObject MessagePrefab()
    {
        MsesageBox box = UI("MsesageBox", null, typeof(MsesageBox)).GetComponent<MsesageBox>();
        box.Txt_Msg = UI("Msg", box.transform, typeof(Text)).GetComponent<Text>();
        Btn("BtnOk", box.transform, "OK", box, "OnClickOk");
        return box.gameObject;
    }

    /// <summary>A shop item: 0 its highlight, 1 its title, 2 its lock badge, 3 its label.</summary>
    private static GameObject ItemPrefab()
    {
        GameObject item = UI("Item", null, typeof(Image), typeof(Button));
        // The child order must stay as in the summary, because GetChild(2) below expects Lock. The
        // tags ChooseBG and LockedTitle mark the highlight and the lock badge.
        UI("ChooseBG", item.transform, typeof(Image)).tag = "ChooseBG";
        UI("Title", item.transform, typeof(Image));
        UI("Lock", item.transform, typeof(Image)).tag = "LockedTitle";
        item.transform.GetChild(2).GetComponent<Image>().sprite = Art("lock");
        UI("Label", item.transform, typeof(Text));
        return item;
    }

    private static GameObject SpriteObject(string name)
    {
        GameObject root = new GameObject(name);
        // The sprite sits on a child named Sprite, not on the root.
        new GameObject("Sprite", typeof(SpriteRenderer)).transform.SetParent(root.transform);
        return root;
    }

    private static GameObject UI(string name, Transform parent, params Type[] components)
    {
        // RectTransform is passed first so it becomes the object's transform. Engine.Clone copies
        // the transform's type and skips the first component when copying the rest.
        GameObject go = new GameObject(name, new[] { typeof(RectTransform) }.Concat(components).ToArray());
        // A null parent leaves the object a root of the scene being built.
        go.transform.SetParent(parent);
        return go;
    }

    /// <summary>A button with its image and label, wired to a method by name as a scene wires it.</summary>
    private static Button Btn(string name, Transform parent, string label, UnityEngine.Object target, string method, object argument = null)
    {
        Button button = UI(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
        UI("Text", button.transform, typeof(Text)).GetComponent<Text>().text = label;
        // A persistent listener is copied with a prefab, and Engine.Clone points its target at the
        // copy. Listeners added with AddListener, as on GameOver, are not copied.
        if (target != null) button.onClick.AddPersistentListener(target, method, argument);
        return button;
    }

    /// <summary>
    /// This is the first Text under the button, which for Btn buttons is its label.
    /// </summary>
    private static Text Label(Button button) { return button.GetComponentInChildren<Text>(); }

    private static readonly Dictionary<string, Sprite> art = new Dictionary<string, Sprite>();

    private static Sprite Art(string name)
    {
        Sprite sprite;
        // One Sprite is kept per name, so the same name always gives the same object, across
        // scenes and across Host.Start. Engine.Reset does not clear this cache.
        if (!art.TryGetValue(name, out sprite)) art[name] = sprite = new Sprite { name = name };
        return sprite;
    }

    /// <summary>
    /// Names map to sprites in order, so the array index matches the position in names.
    /// </summary>
    private static Sprite[] Arts(params string[] names) { return names.Select(Art).ToArray(); }
}
