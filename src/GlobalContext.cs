/// <summary>
/// State shared between the screens; Current is the one instance.
/// </summary>
public class GlobalContext
{
    public static GlobalContext Current = new GlobalContext();

    /// <summary>
    /// True while the coin store is open.
    /// </summary>
    public static bool StoreActive = false;
    /// <summary>
    /// Set when closing the store has to bring back the golden apple on the fruit layer.
    /// </summary>
    public static bool NeedHuanYuan = false;

    /// <summary>
    /// What the last purchase gave: 0 coins or golden apples, 1 Time Rush, 11 Zen, 2 a blade.
    /// </summary>
    public int BuySuccesedFlag;
    /// <summary>
    /// The index into Config.PropsList to select when the props shop opens; 0 for none.
    /// </summary>
    public int ResourceBarFlag;
    public bool QuitShow;
}
