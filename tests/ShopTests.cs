/*
 * Works the shop screens, the coin store and the unlock purchase through the host, checking
 * balances, owned lists and which items are equipped. It also restarts the host to show that what
 * was bought was already saved. The test store declines every payment until one purchase is
 * approved, and each approval lets one purchase through.
 */
using System;
using System.Linq;
using Assets.Scripts.Entity;
using UnityEngine;
using UnityEngine.UI;
using UnityUtilities;
using Xunit;

public class ShopTests : HostTest
{
    [Fact]
    public void NewPlayersShopListsTheGoods_AndABuyIsKeptByTheNextRun()
    {
        Run("load KnifeBuyScreen", "show");
        // The "show" output lists 2 + 7 locked entries.
        Assert.Equal(2 + 7, output.ToString().Split('\n').Count(line => line.Trim() == "Lock [lock]"));
        Transform list = Find("List").transform;
        Assert.Equal(5 + 8 + 1, list.childCount);
        Assert.Equal("Love Blade", list.GetChild(3).GetComponentInChildren<Text>().text);
        // These are the new player's opening coins, tickets and golden apples.
        Assert.Equal(new[] { "1000", "10", "3" }, new[] { TextOf("Coins"), TextOf("Tickets"), TextOf("GoldenApples") });

        Run("load PropsBuyScreen", "click Pitaya Blast x2");
        // The restore effect stands in the world's z = 0 plane where its target shows on the screen.
        Vector3 effect = Find("ShuiMiTao(Clone)").transform.position;
        // The effect's position is rounded to two places, so small float differences don't fail
        // the check.
        Assert.Equal((4.17, 0.0, 0.0), (Math.Round(effect.x, 2), Math.Round(effect.y, 2), Math.Round(effect.z, 2)));
        Run("click Buy");
        // The purchase costs 300: 1000 - 300 = 700.
        Assert.Equal("700", TextOf("Coins"));
        Assert.Equal(2, Config.Settings.AllSuperFruits);

        // Quitting and starting again reloads the player from the saved file.
        Application.Quit();
        Host.Start();
        Assert.Equal(700, Config.Settings.AllCoins);
        Assert.Equal(2, Config.Settings.AllSuperFruits);
        Assert.Equal(new[] { 0, 1, 2 }, Config.Settings.KnifeList);
        Assert.Equal(new[] { 0 }, Config.Settings.BGList);
        Assert.Equal("700", TextOf("Coins"));
    }

    [Fact]
    public void ABladeTooDearShowsTheShortfall_AndGetMoreOpensTheCoinStore()
    {
        Run("load KnifeBuyScreen", "click Love Blade", "click Buy");
        // The blade costs 50000, and 50000 - 1000 = 49000.
        Assert.Equal("You need 49000 more coins.", TextOf("Msg"));
        Assert.Equal(1000, Config.Settings.AllCoins);

        Run("click Cancel");
        Assert.Null(Find("NotEnough(Clone)"));
        // Cancel closes the shortfall dialog without opening the store.
        Assert.Null(Find("ShopCanvas"));

        // Get More opens the store on its coin tab, with the coin tab selected and the apple packs
        // hidden.
        Run("click Buy", "click Get More");
        Assert.NotNull(Find("CoinPacks"));
        Assert.Null(Find("ApplePacks"));
        Assert.Equal("$1.99", Find("3000chips").GetComponentInChildren<Text>().text);
        Assert.Equal("tab_selected", Find("BtnCoins").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void BuyingABackgroundChargesAndEquipsIt_AndAnOwnedBladeIsEquippedFree()
    {
        Run("load KnifeBuyScreen");
        Config.Settings.AllCoins = 5000;
        Run("click Classic Wood", "click Buy");
        // The background costs 2000, which leaves 5000 - 2000 = 3000. It is equipped at once and
        // the buy panel closes.
        Assert.Equal(3000, Config.Settings.AllCoins);
        Assert.Contains(1, Config.Settings.BGList);
        Assert.Equal(1, Config.Settings.BackGroundCurrentIndex);
        Assert.Equal("3000", TextOf("Coins"));
        Assert.Null(Find("BuyPanel"));
        Assert.NotNull(Find("Selected"));

        // The blade is already owned, so Buy equips it without charging. The player object then
        // holds only that blade.
        Run("click Green Blade", "click Buy");
        Assert.Equal(3000, Config.Settings.AllCoins);
        Assert.Equal(1, Config.Settings.DaoFengCurrentIndex);
        Transform player = Find("PlayerControl").transform;
        Assert.Equal(new[] { "DaoFeng1" }, Enumerable.Range(0, player.childCount).Select(i => player.GetChild(i).name));
    }

    [Fact]
    public void TheStoreIsUnpaidUntilApproved_ThenCoinsAreAddedSavedAndAnnounced()
    {
        Run("click +", "click 3000chips");
        // With no approval the purchase fails: no coins are added and no loading screen is left
        // behind.
        Assert.Contains("## OnPurchaseFailed:PaymentDeclined", output.ToString());
        Assert.Equal(1000, Config.Settings.AllCoins);
        Assert.Null(Find("Loading"));

        IAPManager.Instance.ApproveNextPurchase();
        Run("click 3000chips");
        // The approved pack adds 3000 to the starting 1000.
        Assert.Equal(4000, Config.Settings.AllCoins);
        Assert.Equal("Congratulations! You have got 3000 coins.", Find("MsesageBox(Clone)").GetComponentInChildren<Text>().text);
        Run("click OK", "click Close");
        Assert.Null(Find("MsesageBox(Clone)"));
        Assert.Equal("4000", TextOf("Coins"));

        IAPManager.Instance.ApproveNextPurchase();
        // Buying unlock item 0 turns on the time-rush mode and sets the success flag to 1.
        IAPHelper.Instance.BuyUnlockItem(0);
        Assert.True(Config.Settings.UnLockTimeRush);
        Assert.Equal(1, GlobalContext.Current.BuySuccesedFlag);

        // Starting again without quitting still finds both purchases, so each one is saved when it
        // is made.
        Host.Start();
        Assert.Equal(4000, Config.Settings.AllCoins);
        Assert.True(Config.Settings.UnLockTimeRush);
    }
}
