namespace Assets.Scripts.Entity
{
    /// <summary>
    /// 商品种类
    /// </summary>
    public enum PropsType
    {
        DefBomb,
        SuperFruit,
        SuperDarts,
        SuperTimes,
        Knife,
        BG
    }

    /// <summary>
    /// 购买类型 金币 门票 钞票
    /// </summary>
    public enum PropBuyType
    {
        Coins,
        Tickets,
        Money
    }
}
