/// <summary>
/// What the player is short of when a buy or a save-me can't be paid.
/// </summary>
public enum NeedType
{
    NeedCoins,
    NeedTickets,
    NeedGoldenApp
}
