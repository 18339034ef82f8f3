using System;
using System.IO;
using AdNetworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the main menu, then the rules that the jobs rest on. Each test starts
/// a new run of the example's menu scene, with its own PlayerPrefs file.
/// </summary>
public class MenuTests
{

    #region Declare Variables
    /// <summary>
    /// Replaced on every StartWith or Build call, so a test that starts again afterwards works on
    /// the new scene.
    /// </summary>
    private MenuManager menu;
    #endregion

    public MenuTests()
    {
        // The flag is static, and one test turns it off; xUnit builds a new instance for each
        // test, so it is turned back on before every test.
        AdNetwork.rewardedVideoAvailable = true;
        // An empty file means every key reads as 0 from GetInt until the first frame writes
        // something.
        StartWith("");
    }

    #region Helpers
    // Starts a run with these key=value lines in the PlayerPrefs file, runs its first frame and
    // returns what that frame printed.
    private string StartWith(string prefs)
    {
        // Must come before Build, since Build reloads PlayerPrefs from this file and starts a new
        // Player.log.
        File.WriteAllText(PlayerPrefs.FilePath, prefs);
        menu = MenuScene.Build();
        return Printed(Engine.Frame);
    }

    /// <summary>
    /// Swaps Console.Out for a buffer while the action runs. The finally block puts the console
    /// back even when the action throws, so later output is not lost in the buffer.
    /// </summary>
    private static string Printed(Action press)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            press();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
    #endregion

    #region Open and keep the menu
    [Fact]
    public void FirstRunSavesSensitivityShowsTheMenuLocksPastTheCountsAndAnAd()
    {
        // With UnlockedLevel=3, lockimg index 2 is expected hidden while 3 through 10 show.
        // DesertUnlockedLevel=11 hides all eleven desert locks. Snow has no saved count, so all
        // eleven show, although Build created them hidden.
        string printed = StartWith("UnlockedLevel=3\nDesertUnlockedLevel=11\n");

        Assert.Equal(2, PlayerPrefs.GetInt("sensit"));
        Assert.Equal(1, PlayerPrefs.GetInt("sen"));
        Assert.True(menu.menupanel.activeInHierarchy);
        Assert.False(menu.exitpanel.activeInHierarchy || menu.levelpanelForest.activeInHierarchy || menu.levelpanelDesert.activeInHierarchy);
        Assert.False(menu.lockimg[2].activeInHierarchy);
        Assert.True(menu.lockimg[3].activeInHierarchy && menu.lockimg[10].activeInHierarchy);
        Assert.DoesNotContain(menu.DesertLockImg, image => image.activeInHierarchy);
        Assert.All(menu.SnowLockImg, image => Assert.True(image.activeInHierarchy));
        // Build leaves desertLockImg active, and with no desertUnlockKey saved the first Update
        // keeps it that way.
        Assert.True(menu.desertLockImg.activeInHierarchy);
        Assert.Contains("Unity Ads", printed);
    }

    [Fact]
    public void LaterRunLoadsTheSavedSensitivity()
    {
        StartWith("sen=1\nsensit=7\n");

        Assert.Equal("7", menu.sensitivityText.text);
    }

    [Fact]
    public void UpdateShowsCoinsOnEveryLabelAndEitherDesertKeyHidesTheDesertLock()
    {
        StartWith("coins=120\ndesertUnlockKey2=1\n");

        Assert.All(new[] { menu.totalCash, menu.TotalCashMain, menu.TotalCashLevel, menu.totalCashDesert, menu.totalCashForest, menu.totalCashSnow },
            label => Assert.Equal("120 $", label.text));
        Assert.False(menu.desertLockImg.activeInHierarchy);

        // A fresh run with only the other key, so each key is shown to hide the lock on its own.
        StartWith("desertUnlockKey1=1\n");
        Assert.False(menu.desertLockImg.activeInHierarchy);
    }
    #endregion

    #region Leave and go back
    [Fact]
    public void ExitShowsThePromptNoGoesBackYesQuitsAndSaves()
    {
        // The store panel is opened first so the check can show that exit hides it as well as the
        // menu.
        menu.store();
        Assert.Contains("Heyzap", Printed(menu.exit));
        Assert.True(menu.exitpanel.activeInHierarchy);
        Assert.False(menu.menupanel.activeInHierarchy || menu.storePanel.activeInHierarchy);

        menu.no();
        Assert.True(menu.menupanel.activeInHierarchy);
        Assert.False(menu.exitpanel.activeInHierarchy);

        menu.yes();
        Assert.False(Application.isPlaying);
        // yes quits, and Quit writes PlayerPrefs to the file; sen=1 comes from the first-run setup
        // in this test's opening frame.
        Assert.Contains("sen=1", File.ReadAllText(PlayerPrefs.FilePath));
    }

    [Fact]
    public void BackFromTheMenuAsksToExitAndFromElsewhereShowsTheMenu()
    {
        Assert.Contains("Heyzap", Printed(menu.back));
        Assert.True(menu.exitpanel.activeInHierarchy);
        Assert.False(menu.menupanel.activeInHierarchy);
        // Pressing back again while the exit prompt is up returns to the menu instead of asking a
        // second time.
        menu.back();
        Assert.True(menu.menupanel.activeInHierarchy);
        Assert.False(menu.exitpanel.activeInHierarchy);

        menu.Menuplaypressed();
        menu.LevelPanelBack();
        menu.desert();
        menu.back();
        Assert.False(menu.exitpanel.activeInHierarchy || menu.levelpanelDesert.activeInHierarchy);

        menu.Settings();
        menu.back();
        Assert.False(menu.SettingsPanel.activeInHierarchy);
        Assert.True(menu.menupanel.activeInHierarchy);
    }

    [Fact]
    public void PanelButtonsOpenAndCloseTheirPanels()
    {
        Assert.Contains("interstitial", Printed(menu.Menuplaypressed));
        Assert.True(menu.levelpanelForest.activeInHierarchy);
        menu.LevelPanelBack();
        Assert.True(menu.CategoryPanel.activeInHierarchy);
        Assert.False(menu.levelpanelForest.activeInHierarchy);
        menu.CategBack();
        Assert.True(menu.menupanel.activeInHierarchy);
        Assert.False(menu.CategoryPanel.activeInHierarchy);

        menu.Settings();
        Assert.True(menu.SettingsPanel.activeInHierarchy);
        menu.SettingPanelBack();
        Assert.False(menu.SettingsPanel.activeInHierarchy);
        menu.store();
        Assert.True(menu.storePanel.activeInHierarchy);
        menu.storeBack();
        Assert.False(menu.storePanel.activeInHierarchy);
        Assert.True(menu.menupanel.activeInHierarchy);

        menu.Help();
        Assert.True(menu.helpPanel.activeInHierarchy);
        Assert.False(menu.menupanel.activeInHierarchy);
        menu.HelpBack();
        Assert.False(menu.helpPanel.activeInHierarchy);
        menu.Shop();
        Assert.True(menu.shopPanel.activeInHierarchy);
        menu.ShopBack();
        Assert.False(menu.shopPanel.activeInHierarchy);
        menu.desertLock();
        Assert.True(menu.DesrtLckDiag.activeInHierarchy);
        Assert.Contains("interstitial", Printed(menu.AdImg));
    }
    #endregion

    #region Terrains and levels
    [Fact]
    public void EachTerrainOpensItsPanelAndIsTheOnlyOneSet()
    {
        menu.snow();
        Assert.True(menu.levelpanelSnow.activeInHierarchy);
        AssertOnlyTerrain("snow");
        // The night button opens levelpanelDesert, as the next check expects, and it prints a
        // Unity Ads video.
        Assert.Contains("Unity Ads", Printed(menu.night));
        Assert.True(menu.levelpanelDesert.activeInHierarchy);
        AssertOnlyTerrain("night");
        menu.forest();
        Assert.True(menu.levelpanelForest.activeInHierarchy);
        AssertOnlyTerrain("forest");
        menu.desert();
        AssertOnlyTerrain("desert");
    }

    private static void AssertOnlyTerrain(string chosen)
    {
        foreach (string terrain in new[] { "forest", "desert", "snow", "night" })
        {
            Assert.Equal(terrain == chosen ? 1 : 0, PlayerPrefs.GetInt(terrain));
        }
    }

    [Fact]
    public void LevelTypesItsObjectiveAndSetsItsTexts()
    {
        // Straight after the press only the first letter is shown; the rest is typed by a
        // coroutine as game time passes.
        menu.level(3);
        Assert.Equal("S", menu.ObjTxt.text);

        // One second is 60 frames of 1/60 s, which is enough for the whole objective to finish
        // typing.
        Engine.Wait(1);
        Assert.Equal("Silently kill All Enemies.", menu.ObjTxt.text);
        Assert.Equal("Level: 3", menu.LevelTxt.text);
        Assert.Equal("350$", menu.CashTxt.text);
        Assert.Equal(3, PlayerPrefs.GetInt("levelSelection"));
    }

    [Fact]
    public void AnotherLevelStopsTheEarlierTypingAndTheShownLevelOrAnUnknownOneChangesNothing()
    {
        // One frame lets level 1 start typing, so the check can prove that choosing level 2 stops
        // it and no letters from level 1 mix in.
        menu.level(1);
        Engine.Frame();
        menu.level(2);
        Engine.Wait(1);
        Assert.Equal("Kill Enemies Nearby!", menu.ObjTxt.text);

        menu.level(2);
        Engine.Frame();
        Assert.Equal("Kill Enemies Nearby!", menu.ObjTxt.text);

        // An unknown level leaves the texts as they were but is still stored as levelSelection.
        menu.level(12);
        Engine.Frame();
        Assert.Equal("Kill Enemies Nearby!", menu.ObjTxt.text);
        Assert.Equal("Level: 2", menu.LevelTxt.text);
        Assert.Equal(12, PlayerPrefs.GetInt("levelSelection"));
    }

    [Fact]
    public void LoadLevelHoldsTheSceneAtNinetyPercentUntilUpdateLetsItThrough()
    {
        menu.level(4);
        // Set to 0 before LoadLevel to show that LoadLevel puts the time scale back to 1.
        Time.timeScale = 0;
        menu.LoadLevel();
        Assert.Equal(1, Time.timeScale);
        Assert.True(menu.loadpanel0.activeInHierarchy);

        // Frame runs Update before it advances loads. Over three frames progress rises 0.3, 0.6,
        // 0.9 while the bar and the scene stay at 0. In the fourth frame Update sees 0.9, and the
        // same frame's load step switches to build index 4, the index chosen by level(4).
        Engine.Frame();
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, menu._loadingBar.size);

        Engine.Frame();
        Assert.Equal(0.9f, menu._loadingBar.size);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }
    #endregion

    #region Settings, coins and links
    [Fact]
    public void SoundButtonsStoreTheVolume()
    {
        menu.soundOn();
        Assert.Equal(2, PlayerPrefs.GetInt("vol"));
        menu.soundoff();
        Assert.Equal(1, PlayerPrefs.GetInt("vol"));
    }

    [Fact]
    public void SensitivityChangesShowAndLastToTheNextRun()
    {
        // The first frame saved a sensitivity of 2; three increments and one decrement give 2 + 3
        // − 1 = 4, and one frame runs before the label is checked.
        menu.inc();
        menu.inc();
        menu.inc();
        menu.dec();
        Engine.Frame();
        Assert.Equal("4", menu.sensitivityText.text);

        // yes saves the prefs file, and Build reads it back, so the new run shows 4 again.
        menu.yes();
        menu = MenuScene.Build();
        Engine.Frame();
        Assert.Equal("4", menu.sensitivityText.text);
    }

    [Fact]
    public void FinishedRewardedVideoAddsTheCoins()
    {
        StartWith("coins=100\n");

        // 100 saved coins plus the coinReward of 500 gives 600, and coinRew is back at 0, so the
        // reward pays only once.
        menu.Coinsrewardedvideo();
        Assert.Equal(600, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("coinRew"));
        Assert.True(menu.CoinsAwardImg.activeInHierarchy);
        // TotalCashMain shows 600 only after a frame has run, through Update.
        Engine.Frame();
        Assert.Equal("600 $", menu.TotalCashMain.text);
    }

    [Fact]
    public void NoRewardedVideoAddsNothingAndSaysSo()
    {
        StartWith("coins=100\n");
        // Set after StartWith; the constructor turns it back on for the next test.
        AdNetwork.rewardedVideoAvailable = false;

        menu.Coinsrewardedvideo();
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.True(menu.NoAdsAvailableImg.activeInHierarchy);
        Assert.False(menu.CoinsAwardImg.activeInHierarchy);
    }

    [Fact]
    public void LinksOpensTheAddress()
    {
        Assert.Contains("OpenURL: https://example.org", Printed(() => menu.Links("https://example.org")));
    }
    #endregion
}
