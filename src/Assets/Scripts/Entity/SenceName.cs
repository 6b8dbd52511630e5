namespace Assets.Scripts.Entity
{
    /// <summary>
    /// The game's screens, each the name of its scene.
    /// </summary>
    public enum SenceName
    {
        MenuSreen,
        ModeSelectScreen,
        StoreScreen,
        PlaySplashScreen,
        ClassicScreen,
        TimeRushScreen,
        DartsScreen,
        ZenScreen,
        ActionScreen,
        PropsBuyScreen,
        KnifeBuyScreen,
        GameOverScreen
    }
}
