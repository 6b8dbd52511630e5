/*
 * Drives the example host through scripted commands and checks the screens' visible results: the
 * quit dialog and its promo web view, the paid "save me" offer and its time limit, the countdown
 * digits and hurry-up music, and the blade particles and juice splash. Each test starts from a
 * fresh player, so every balance checked here counts from the new player's starting amounts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : HostTest
{
    private static WebViewObject WebView { get { return Find("UnityWebView").GetComponent<WebViewObject>(); } }

    [Fact]
    public void QuitDialogSlidesIn_TryOpensThePromoPage_AndExitQuitsSaving()
    {
        // The dialog slides in over time, so the wait lets it reach its resting place, which is a
        // local y of 0.
        Run("click Back", "wait 0.4");
        Assert.True(GlobalContext.Current.QuitShow);
        Assert.False(AdHub.BannerVisible);
        Assert.Equal(0f, Find("Panel").transform.localPosition.y);

        // The "show" command writes the scene out, and the web view's entry there carries the URL
        // it loaded.
        Run("click Try", "show");
        Assert.Contains("UnityWebView <" + UnityWebViewManager.Url + ">", output.ToString());
        Run("send UnityWebView CallFromJS {'click':'go','packageId':'com.a b','utmSource':'menu','utmMedium':'m','utmTerm':'t','utmContent':'c','utmCampaign':'x&y','anid':'1'}");
        // The package id's space becomes %20, and the utm fields are joined with & and = and then
        // escaped again as a whole. That is why the & inside "x&y" ends up as %2526: it is first
        // %26, and then its % becomes %25.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.a%20b&referrer=utm_source%3Dmenu%26utm_medium%3Dm%26utm_term%3Dt%26utm_content%3Dc%26utm_campaign%3Dx%2526y%26anid%3D1", output.ToString());
        // Following the link hides the web view and resets it to a blank page.
        Assert.False(WebView.visible);
        Assert.Equal("about:blank", WebView.url);

        Run("click Cancel", "wait 0.2");
        Assert.False(GlobalContext.Current.QuitShow);
        Assert.Null(Find("Quit"));

        Run("click Back", "click Exit");
        Assert.True(Engine.quit);
        // Exit saves the settings into the player's data folder, under the setting key's name,
        // before quitting.
        Assert.True(File.Exists(Path.Combine(dataPath, Config.SettingKey)));
    }

    [Fact]
    public void SaveMeCostsDoubleEachTime_AndAShortfallLeadsToTheAppleStore()
    {
        // A new player has 3 golden apples, and the first rescue costs 1, so 3 - 1 = 2 are left.
        Run("load TimeRushScreen", "click GameOver", "wait 0.4", "click Save Me");
        Assert.Contains("Save me: True", output.ToString());
        Assert.Equal(2, Config.Settings.AllGoldApp);

        Run("click GameOver");
        Assert.Equal("2", TextOf("Need"));
        // The price doubles each time: the second rescue costs 2, which leaves 0 apples, and the
        // next one asks for 4.
        Run("wait 0.4", "click Save Me", "click GameOver", "wait 0.4");
        Assert.Equal("4", TextOf("Need"));
        Assert.Equal(0, Config.Settings.AllGoldApp);

        Run("click Save Me");
        Assert.Equal("You need 4 more golden apples.", TextOf("Msg"));
        // While the shortfall message is up, waiting past the offer's usual six seconds declines
        // nothing.
        Run("wait 6");
        Assert.DoesNotContain("Save me: False", output.ToString());
        Run("click Get More");
        Assert.NotNull(Find("ApplePacks"));
        Run("click Close");
        Assert.NotNull(Find("SaveMe"));
        // Only Escape declines here, and the decline removes the offer.
        Run("key Escape");
        Assert.Contains("Save me: False", output.ToString());
        Assert.Null(Find("SaveObj(Clone)"));
    }

    [Fact]
    public void SaveMeDeclinesWhenItsTimeRunsOut()
    {
        Run("load TimeRushScreen", "click GameOver", "wait 3");
        float left = Find("TimeBar").GetComponent<Image>().fillAmount;
        // After 3 of its roughly 6 seconds, the bar is about half full.
        Assert.InRange(left, 0.4f, 0.6f);
        Run("wait 3");
        Assert.Contains("Save me: False", output.ToString());
        // Letting the time run out declines the offer without spending any apples.
        Assert.Equal(3, Config.Settings.AllGoldApp);
    }

    [Fact]
    public void CountdownShowsDigits_HurriesInTheLastTenSeconds_AndPauseStopsTheMusic()
    {
        Run("load TimeRushScreen", "send Timer SetSecond 125");
        // 125 seconds shows as 02 minutes and 05 seconds, one sprite per digit.
        Assert.Equal("0205", Digits());
        Assert.False(HurryUpPlaying());

        // Below ten seconds the hurry-up clip starts, and shortly after it the warning object
        // appears.
        Run("send Timer SetSecond 9");
        Assert.Equal("0009", Digits());
        Assert.True(HurryUpPlaying());
        Run("wait 0.25");
        Assert.NotNull(Find("LeftWar"));

        Run("click Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.False(HurryUpPlaying());
        Run("click Resume");
        Assert.True(HurryUpPlaying());

        // At zero the timeout sound plays as a one-shot on the first source, and the hurry-up clip
        // and the warning both stop.
        Run("send Timer SetSecond 0");
        Assert.Equal("sound" + (int)SceneAudio.TimeOut, Sources().First().lastOneShot.name);
        Assert.False(HurryUpPlaying());
        Assert.Null(Find("LeftWar"));

        Config.Settings.MusicOpen = false;
        // With music turned off, the hurry-up clip stays silent even under ten seconds.
        Run("send Timer SetSecond 5");
        Assert.False(HurryUpPlaying());
    }

    [Fact]
    public void BladeParticlesTakeThePlayersSettingsAndRunThroughPause_AndTheSplashFadesAway()
    {
        Run("load TimeRushScreen");
        ParticleEmitter emitter = Find("BladeParticles").GetComponent<ParticleEmitter>();
        Assert.Equal(PlayerControl.Current.PS_MinEmission, emitter.minEmission);
        Assert.Equal(PlayerControl.Current.PS_MaxLiveTime, emitter.maxEnergy);
        Assert.Equal(-0.2f, Find("BladeParticles").GetComponent<ParticleAnimator>().sizeGrow);

        Run("click Pause");
        float before = emitter.simulatedTime;
        Run("wait 0.5");
        // The particles keep simulating while time scale is 0.
        Assert.True(emitter.simulatedTime > before);

        Run("click Resume");
        Color juice = Find("Juice").GetComponent<Image>().color;
        Assert.Equal(Config.XIGUA.WuZiColor.r, juice.r);
        // The juice takes its red channel from the fruit's colour and is already partly faded; the
        // splash is gone after 2.5 seconds.
        Assert.InRange(juice.a, 0.5f, 0.99f);
        Run("wait 2.5");
        Assert.Null(Find("Splash"));
    }

    private static string Digits()
    {
        // Joins the sprite names of the minute digits and then the second digits, in that order.
        return string.Concat(new[] { "Fen1", "Fen2", "Miao1", "Miao2" }.Select(n => Find(n).GetComponent<Image>().sprite.name));
    }

    private static AudioSource[] Sources() { return Find("AudioManager").GetComponentsInChildren<AudioSource>(); }

    private static bool HurryUpPlaying()
    {
        return Sources().Any(s => s.isPlaying && s.clip != null && s.clip.name == "hurryup");
    }
}
