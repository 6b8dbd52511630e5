/*
 * Runs in-app purchases through one persistent component. Start builds a product for each
 * consumable and unlockable id, pairs it by index with its store-specific ids, initializes
 * IAPManager and subscribes to its purchase events. Buy shows the loading page and starts a
 * purchase only once IAPManager is ready, and the success or failure handler hides the page again.
 * On success the product id decides the reward, which is added to Config.Settings and saved
 * through GameHelper. The lookup methods wrap IAPManager queries and turn exceptions into null.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityUtilities;
using UnityUtilities.Models;
using Assets.Scripts.Helpers;
using Assets.Scripts;
using Assets.GameButton;
/// <summary>
/// Serveral roles of iap
/// 1)设备兼容充值功能
/// 2)充值流程--成功、失败、取消
/// 3)商品下单信息
/// </summary>
public class IAPHelper : MonoBehaviour {

    /// <summary>
    /// Set by the first instance to wake up; any later instance destroys its own GameObject.
    /// </summary>
    public static IAPHelper Instance;
    /// <summary>
    /// Filled only by GetProducts, and null until that is called.
    /// </summary>
    public Product[] skusInfo;
    /// <summary>
    /// init stops Start from initializing IAPManager and subscribing the handlers a second time on
    /// this instance.
    /// </summary>
    private bool init,buyitem;

    #region PubicKey
    /// <summary>
    /// Passed to IAPSettings in Start together with the product list.
    /// </summary>
    public static readonly string GooglePublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
    /// <summary>
    /// 此处例举了11个商品
    /// </summary>
    public static readonly string[] ConsumeGoodsIds = new string[] {
        "250000chips", 
        "120000chips", 
        "45000chips",
        "20000chips",
        "8000chips",
        "3000chips",
        "1000apple",
        "210apple",
        "60apple",
        "36apple",
        "6apple"
    };

    /// <summary>
    /// 此处例举了4个商品
    /// </summary>
    public static readonly string[] UnlockGoodsIds = new string[]{
     "RushMode",
     "ZenMode",
     "RainbowBlade",
     "WatermelonBlade",
    };

    /// <summary>
    /// 变量屏装了从1到11的consumable的goodsID在Google play的配置，具体可见Google play配置项
    /// </summary>
    public static readonly string[] ConsumeAndroidIDs = new string[]{
     "com.melrarel.fruit.coins.250000",
     "com.melrarel.fruit.coins.120000",
     "com.melrarel.fruit.coins.45000",
     "com.melrarel.fruit.coins.20000",
     "com.melrarel.fruit.coins.8000",
     "com.melrarel.fruit.coins.3000",
     "com.melrarel.fruit.apples.1000",
     "com.melrarel.fruit.apples.210",
     "com.melrarel.fruit.apples.60",
     "com.melrarel.fruit.apples.36",
     "com.melrarel.fruit.apples.6",
    };
    /// <summary>
    /// 变量屏装了从1到4的unlockable的goodsID在Google play的配置，具体可见Google play配置项comsumable，unlockable
    /// </summary>
    public static readonly string[] UnlockAndroidIDs = new string[]{
     "com.melrarel.fruit.mode.1",
     "com.melrarel.fruit.mode.2",
     "com.melrarel.fruit.blade.1",
     "com.melrarel.fruit.blade.2",
    };


    /// <summary>
    /// 变量屏装了从1到11的consumable的goodsID在Amazon的配置，具体可见Amazon配置项
    /// </summary>
    public static readonly string[] ConsumeAmazonIDs = new string[]{
     "com.melrarel.fruit.coins.250000",
     "com.melrarel.fruit.coins.120000",
     "com.melrarel.fruit.coins.45000",
     "com.melrarel.fruit.coins.20000",
     "com.melrarel.fruit.coins.8000",
     "com.melrarel.fruit.coins.3000",
     "com.melrarel.fruit.apples.1000",
     "com.melrarel.fruit.apples.210",
     "com.melrarel.fruit.apples.60",
     "com.melrarel.fruit.apples.36",
     "com.melrarel.fruit.apples.6",
    };
    /// <summary>
    /// 变量屏装了从1到4的unlockable的goodsID在Amazon的配置，具体可见Google play配置项comsumable，unlockable
    /// </summary>
    public static readonly string[] UnlockAmazonIDs = new string[]{
     "com.melrarel.fruit.mode.1",
     "com.melrarel.fruit.mode.2",
     "com.melrarel.fruit.blade.1",
     "com.melrarel.fruit.blade.2",
    };

    /// <summary>
    /// 变量屏装了从1到11的consumable的goodsID在Window phone的配置，具体可见Windows phone配置项
    /// </summary>
    public static readonly string[] ConsumeWSAIDs = new string[]{
     "com.melrarel.fruit.coins.250000",
     "com.melrarel.fruit.coins.120000",
     "com.melrarel.fruit.coins.45000",
     "com.melrarel.fruit.coins.20000",
     "com.melrarel.fruit.coins.8000",
     "com.melrarel.fruit.coins.3000",
      "com.melrarel.fruit.apples.1000",
     "com.melrarel.fruit.apples.210",
     "com.melrarel.fruit.apples.60",
     "com.melrarel.fruit.apples.36",
     "com.melrarel.fruit.apples.6",
    };
    /// <summary>
    /// 变量屏装了从1到4的unlockable的goodsID在Windows phone的配置，具体可见Windows phone play配置项comsumable，unlockable
    /// </summary>
    public static readonly string[] UnlockWSAIDs = new string[]{
     "com.melrarel.fruit.mode.1",
     "com.melrarel.fruit.mode.2",
     "com.melrarel.fruit.blade.1",
     "com.melrarel.fruit.blade.2",
    };


    /// <summary>
    /// 变量屏装了从1到11的consumable的goodsID在Apple store的配置，具体可见Apple 配置项
    /// </summary>
    public static readonly string[] ConsumeiOSIDs = new string[]{
     "com.melrarel.fruit.coins.250000",
     "com.melrarel.fruit.coins.120000",
     "com.melrarel.fruit.coins.45000",
     "com.melrarel.fruit.coins.20000",
     "com.melrarel.fruit.coins.8000",
     "com.melrarel.fruit.coins.3000",
      "com.melrarel.fruit.apples.1000",
     "com.melrarel.fruit.apples.210",
     "com.melrarel.fruit.apples.60",
     "com.melrarel.fruit.apples.36",
     "com.melrarel.fruit.apples.6",
    };
    /// <summary>
    /// 变量屏装了从1到4的unlockable的goodsID在Apple的配置，具体可见Apple配置项comsumable，unlockable
    /// </summary>
    public static readonly string[] UnlockiOSIDs = new string[]{
     "com.melrarel.fruit.mode.1",
     "com.melrarel.fruit.mode.2",
     "com.melrarel.fruit.blade.1",
     "com.melrarel.fruit.blade.2",
    };

    #endregion

    void Awake()
    {
       
        if (Instance == null)
        {
            Instance = this;
            // DontDestroyOnLoad keeps this object, and with it the event subscriptions, alive
            // across scene loads.
            DontDestroyOnLoad(gameObject);
          

        }
        else if (this != Instance)
        {
            Destroy(gameObject);
        } 
    }
    /// <summary>
    /// Initialize the purchasing of iap;1)Config the product info 2)Subscribe the call back interface
    /// </summary>
    public  void  Start () {
        // Start is public and could be called again by hand; the flag makes every call after the
        // first return at once.
        if(init){
            return;
        }

        init = true;
        //Configed goods in the iap.
        MarketProduct[] products = new MarketProduct[ConsumeGoodsIds.Length + UnlockGoodsIds.Length];
        // The id arrays are parallel: index i in ConsumeGoodsIds must match index i in each store
        // array. Each store array must be at least as long, or this loop throws
        // IndexOutOfRangeException. The 11 consumables fill products[0] to products[10].
        for (int i = 0; i < ConsumeGoodsIds.Length; i++)
        {
            products[i] = new MarketProduct()
            {
                Id = ConsumeGoodsIds[i],
                WindowsStoreProductId = ConsumeWSAIDs[i],
                GooglePlayProductId = ConsumeAndroidIDs[i],
                IosStoreProductId = ConsumeiOSIDs[i],
                AmazonStoreProductId = ConsumeAmazonIDs[i],
                Type = ProductType.Consumable
            };
        }

        // Unlockables come after the consumables, offset by ConsumeGoodsIds.Length. ZenMode at
        // index 1 lands in products[12], and the 15 slots end up exactly filled.
        for (int i = 0; i < UnlockGoodsIds.Length; i++)
        {
            products[i + ConsumeGoodsIds.Length] = new MarketProduct()
            {
                Id = UnlockGoodsIds[i],
                WindowsStoreProductId = UnlockWSAIDs[i],
                GooglePlayProductId = UnlockAndroidIDs[i],
                IosStoreProductId = UnlockiOSIDs[i],
                AmazonStoreProductId = UnlockAmazonIDs[i],
                Type = ProductType.NonConsumable
            };
        }

        //init the products in the iap
        IAPManager.Initialize(new IAPSettings
        {
            SandboxEnabled=false,
            GooglePublicKey=GooglePublicKey,
            Products=products,
        });
        //subscript the action of iap purchasing
        IAPManager.Instance.OnPurchaseFailed += Instance_OnPurchaseFailed;
        IAPManager.Instance.OnProcessPurchase += Instance_OnProcessPurchase;
        IAPManager.Instance.OnPurchasingDisabled += Instance_OnPurchasingDisabled;
    }
     
    /// <summary>
    /// purchasing success
    /// </summary>
    /// <param name="e"></param>
    private void Instance_OnProcessPurchase(PurchaseEventArgs e)
    {
       // Hides the page that Buy showed before any reward logic, so it closes even if the id is
       // unknown or parsing throws.
       LoadingPage.Instance.Show(false);
       Debug.Log("#### Instance_OnProcessPurchase," + e.purchasedProduct.transactionID + " | purchase id: " + e.purchasedProduct.definition.id);
        // The branches expect definition.id to be one of the ids in ConsumeGoodsIds or
        // UnlockGoodsIds. The Contains tests run first, so any id containing chips or apple takes
        // those branches; unlockables need an exact match.
        if (e.purchasedProduct.definition.id.Contains("chips"))
        {
            string value = e.purchasedProduct.definition.id.Replace("chips", string.Empty);
            // The amount is the id with the word removed: 45000chips becomes 45000 coins.
            // int.Parse throws if anything other than digits is left, and the settings are then
            // not saved.
            int chips = int.Parse(value);
            Config.Settings.AllCoins += chips;
            GlobalContext.Current.BuySuccesedFlag = 0;
            MsesageBox.Show(string.Format("Congratulations! You have got {0} coins.", chips));
        }
        else if (e.purchasedProduct.definition.id.Contains("apple"))
        {
            string value = e.purchasedProduct.definition.id.Replace("apple", string.Empty);
            // Parsed the same way as coins: 210apple adds 210 to AllGoldApp.
            int apples = int.Parse(value);
            Config.Settings.AllGoldApp += apples;
            GlobalContext.Current.BuySuccesedFlag = 0;
            MsesageBox.Show(string.Format("Congratulations! You have got {0} golden apples.", apples));
        }
        else if (e.purchasedProduct.definition.id.Equals("RushMode"))
        {
            Config.Settings.UnLockTimeRush = true;
            GlobalContext.Current.BuySuccesedFlag = 1;
            MsesageBox.Show("Congratulations! You have unlocked Time Rush mode.");
        }else if (e.purchasedProduct.definition.id.Equals("ZenMode"))
        {
            Config.Settings.UnLockZen = true;
            GlobalContext.Current.BuySuccesedFlag = 11;
            MsesageBox.Show("Congratulations! You have unlocked Zen mode.");
        }
        else if (e.purchasedProduct.definition.id.Equals("RainbowBlade"))
        {
            // List.Add appends without checking, so a repeat purchase of either blade adds the
            // same number again.
            Config.Settings.KnifeList.Add(5);
            GlobalContext.Current.BuySuccesedFlag = 2;
            MsesageBox.Show("Congratulations! You have unlocked Rainbow Blade.");
        }
        else if (e.purchasedProduct.definition.id.Equals("WatermelonBlade"))
        {
            Config.Settings.KnifeList.Add(19);
            GlobalContext.Current.BuySuccesedFlag = 2;
            MsesageBox.Show("Congratulations! You have unlocked Watermelon Blade.");
        }else {
            // An unknown id grants nothing but still reaches SaveSettings below.
            Debug.LogError("No such item: " + e.purchasedProduct.definition.id);
        }
        // Persists whatever the matching branch changed, for every branch that did not throw.
        GameHelper.Current.SaveSettings();

        if(CheckTestDevice()){
        }
    }
    //Can user recharge
    public bool CheckTestDevice(){
        return  true;
    }


    private void Instance_OnPurchasingDisabled()
    {
        Debug.Log("##  OnPurchasingDisabled");
    }

    private void Instance_OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
       // Hides the page that Buy showed and logs the reason; no reward is granted and nothing is
       // saved.
       LoadingPage.Instance.Show(false);
       Debug.Log("## OnPurchaseFailed:"+reason.ToString());
    }

    /// <summary>
    /// purchase the goods according to griven goodsId
    /// </summary>
    /// <param name="goodsId"></param>
    public void Buy(string goodsId)
    {
       Debug.Log("Goods: " + goodsId + ", IAP ready: " + IAPManager.Instance.IAPReady);
       // When IAPManager is not ready, the call only logs and returns before the loading page is
       // shown, so nothing needs to hide it.
       if (!IAPManager.Instance.IAPReady)
       {
            Debug.Log("Iap init failed");
            return;
       }

       // The page stays up until IAPManager raises the success or failure event, and both handlers
       // hide it.
       LoadingPage.Instance.Show(true);
       IAPManager.Instance.Purchase(goodsId, string.Empty);
    }

    /// <summary>
    /// for comsumable items such as virtual currency
    /// </summary>
    /// <param name="index"></param>
    public void BuyConsumeItem(int index)
    {
        // index must be 0 to 10; for example, 2 buys 45000chips. Outside that range the array
        // access throws before Buy runs.
        this.Buy(ConsumeGoodsIds[index]);
    }
    /// <summary>
    /// unlocked items在本游戏中的作用是开启游戏中的永久性功能比如添加关卡，权限，服装等等
    /// </summary>
    /// <param name="index"></param>
    public void BuyUnlockItem(int index)
    {
        // index 0 to 3 maps to RushMode, ZenMode, RainbowBlade and WatermelonBlade in that order.
        this.Buy(UnlockGoodsIds[index]);
    }

    /// <summary>
    /// query the product info
    /// </summary>
    public void GetProducts()
    { 
        skusInfo = IAPManager.Instance.GetProducts();
    }

    /// <summary>
    /// query the product by id
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Product GetProduct(string id)
    {
        // Any exception from IAPManager is swallowed and turned into null, so callers must check
        // for null.
        try
        {
            return IAPManager.Instance.GetProduct(id);
        }
        catch (System.Exception e)
        {
            return null;
        }

    }
  
    /// <summary>
    /// Qurey goods by index;This method can be issue in the future
    /// 
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Product GetConsumeProduct(int index)
    {
        // The array access sits inside the try, so an index outside 0 to 10 also returns null
        // instead of throwing.
        try
        {
            return IAPManager.Instance.GetProduct(ConsumeGoodsIds[index]);
        }
        catch
        {
            return null;
        }

    }

   
}
