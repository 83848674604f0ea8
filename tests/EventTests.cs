/*
 * xUnit tests that drive the game's dated events through the Game helper. Each test loads a game
 * or starts at a given year and month, then advances frames or months. It then checks the main
 * script's research, copy-protection and platform state together with the history and news lists.
 * Some tests set fields such as menuState or researchMessages between steps to show how they
 * change what an event writes.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests
{
    static logicScript History => Game.Get<logicScript>();
    static interfaceScript News => Game.Get<interfaceScript>();

    [Fact]
    public void UnlockOnItsDateWritesHistoryAndNews()
    {
        Game.Load();
        // Reaching month 3 of year 1, plus one more frame, unlocks feature 21 unresearched (0),
        // with the same "Feature 22" line in both history and news.
        Game.Until(1, 3);
        Game.Frames(1);
        Assert.True(Game.Main.forschung_FeaturesExist[21]);
        Assert.Equal(0, Game.Main.forschung_Features[21]);
        Assert.Contains("Neues Feature: Feature 22", History.history);
        Assert.Contains("Neues Feature: Feature 22", News.nachrichten);
    }

    [Fact]
    public void LateUnlockIsSilentAndALateFeatureCountsAsResearched()
    {
        // Starting past the unlock date, feature 21 and genre 3 already exist and the feature
        // counts as researched (1), while neither list mentions them.
        Game.StartAt(2, 3);
        Game.Frames(1);
        Assert.True(Game.Main.forschung_FeaturesExist[21]);
        Assert.Equal(1, Game.Main.forschung_Features[21]);
        Assert.True(Game.Main.forschung_GenreExist[3]);
        Assert.DoesNotContain(History.history, h => h.Contains("Feature 22") || h.Contains("Strategie"));
        Assert.Empty(News.nachrichten);
    }

    [Fact]
    public void MutedCategoryWritesHistoryButNoNews()
    {
        Game.Load();
        // With researchMessages set, the feature unlock still goes into history but not into the
        // news, while the engine released by that date does make the news.
        Game.Main.researchMessages = true;
        Game.Until(1, 6);
        Game.Frames(1);
        Assert.Contains("Neues Feature: Feature 22", History.history);
        Assert.DoesNotContain(News.nachrichten, n => n.Contains("Feature"));
        Assert.Contains("Neue Engine: " + Game.Get<textScript>().engines[0], News.nachrichten);
    }

    [Fact]
    public void OpenMenuHoldsEventsBackUntilItCloses()
    {
        Game.Load();
        Game.Frames(1);
        // While menuState is 55 the date passes without the unlock; the first frame after it drops
        // to 0 applies it, and no history line is written for it.
        Game.Main.menuState = 55;
        Game.Until(1, 4);
        Assert.False(Game.Main.forschung_FeaturesExist[21]);
        Game.Main.menuState = 0;
        Game.Frames(1);
        Assert.True(Game.Main.forschung_FeaturesExist[21]);
        Assert.DoesNotContain(History.history, h => h.Contains("Feature 22"));
    }

    [Fact]
    public void LateCopyProtectionLosesAPointAMonthCountedByWholeYears()
    {
        Game.StartAt(5, 1);
        Game.Frames(1);
        Assert.Equal(1, Game.Main.kopierschutz_exist[1]);
        // At year 5, month 1, protection 1 is down 36 points and protection 2 is down 12, that is,
        // 3 whole years and 1 whole year late; protection 3 is not out yet.
        Assert.Equal(100 - 36, Game.Main.kopierschutz_leistung[1]);
        Assert.Equal(100 - 12, Game.Main.kopierschutz_leistung[2]);
        Assert.Equal(0, Game.Main.kopierschutz_exist[3]);
    }

    [Fact]
    public void RivalEngineIsAddedOnceWithTheFeaturesOfItsDay()
    {
        Game.StartAt(1, 6);
        Game.Frames(2);
        eventScript events = Game.Get<eventScript>();
        // AddEngine(0) is called again after the engine's date; a single ID 0 engine afterwards
        // shows the repeat adds nothing, and its features match the unlocks at that point.
        events.AddEngine(0);
        Game.Frames(1);
        engineScript[] engines = GameObject.FindGameObjectsWithTag("Engine").Select(e => e.GetComponent<engineScript>()).Where(e => e.ID == 0).ToArray();
        Assert.Single(engines);
        Assert.Equal("ENGINE_0", engines[0].gameObject.name);
        Assert.Equal((1, 6), (engines[0].jahr, engines[0].monat));
        Assert.Equal(Game.Main.forschung_FeaturesExist, engines[0].features);
        Assert.Contains(Game.Get<textScript>().engines[0] + " - Engine veröffentlicht", History.history);
    }

    [Fact]
    public void LaunchPutsThePlatformOnTheMarketAndCostsThePlayersConsoleQuality()
    {
        Game.StartAt(3, 5);
        platformScript mine = Game.Spawn<platformScript>("PLATFORM_90", "Platform_InWork");
        mine.ID = 90;
        mine.qualitaet = 80;
        Game.Main.myPlatform = 90;
        Game.Frames(2);

        platformScript launched = Game.Get<platformScript>("PLATFORM_6");
        Assert.False(launched.removed);
        Assert.Contains("Commander bringt die Plattform " + launched.platformName + " auf den Markt.", History.history);
        Assert.Contains("Neue Plattform: " + launched.platformName, News.nachrichten);
        int launches = GameObject.FindGameObjectsWithTag("Platform").Length;
        // The player's platform loses between 2 and 7 quality per Platform-tagged object, so with
        // 4 of them 80 ends between 52 and 72.
        Assert.InRange(mine.qualitaet, 80 - 7 * launches, 80 - 2 * launches);
        float[] shares = GameObject.FindGameObjectsWithTag("Platform").Select(p => p.GetComponent<platformScript>().marketshare).ToArray();
        Assert.Equal(100f, shares.Sum(), 2);
        Assert.All(GameObject.FindGameObjectsWithTag("Platform"), p => Assert.StartsWith("PLATFORM_", p.name));
    }

    [Fact]
    public void PlatformAddedAtGameStartIsNamedByItsID()
    {
        Game.Load();
        Game.Frames(1);
        // Index 40 gives the platform ID 41 and the name PLATFORM_41.
        Game.Get<eventScript>().AddPlatformSpielstart(40);
        Game.Frames(1);
        Assert.Equal(41, Game.Get<platformScript>("PLATFORM_41").ID);
    }

    [Fact]
    public void RetirementZeroesTheShareAndMovesContractGamesTo17()
    {
        Game.StartAt(5, 8);
        Game.Frames(3);
        platformScript retiring = Game.Get<platformScript>("PLATFORM_37");
        Assert.True(retiring.marketshare > 0);
        auftragsspielScript contract = Game.Spawn<auftragsspielScript>("Auftragsspiel", "Auftragsspiel");
        contract.platform = 37;
        Game.Until(5, 9);
        Game.Frames(2);
        Assert.True(retiring.removed);
        Assert.Equal(0f, retiring.marketshare);
        // Contract games on the retired platform move to platform 17, and the remaining shares are
        // rebalanced to total 100.
        Assert.Equal(17, contract.platform);
        Assert.Contains("Plattform eingestellt: " + retiring.platformName, News.nachrichten);
        Assert.Contains("Colortech stellt die Plattform " + retiring.platformName + " ein.", History.history);
        Assert.Equal(100f, GameObject.FindGameObjectsWithTag("Platform").Sum(p => p.GetComponent<platformScript>().marketshare), 2);

        platformScript onMarket = Game.Get<logicScript>().scriptPlatforms.First(p => !p.removed);
        (int sold, int soldRetired) = (onMarket.verkauftInsgesamt, retiring.verkauftInsgesamt);
        Game.Until(5, 10);
        // Over the next month a platform still on the market adds verkaufteEinheitenOriginal / 120
        // units (integer division, so 60000 gives 500), while the retired one's total stays
        // unchanged.
        Assert.Equal(sold + onMarket.verkaufteEinheitenOriginal / 120, onMarket.verkauftInsgesamt);
        Assert.Equal(soldRetired, retiring.verkauftInsgesamt);
    }

    [Fact]
    public void TwoRetirementsInOneMonthEachWriteTheirOwnHistory()
    {
        Game.StartAt(6, 10);
        Game.Frames(3);
        Game.Until(6, 11);
        Game.Frames(2);
        // Both platforms retiring in month 11 of year 6 get their own history line, each naming
        // its publisher.
        Assert.Contains(Game.Get<textScript>().publisher[23] + " stellt die Plattform " + Game.Get<platformScript>("PLATFORM_39").platformName + " ein.", History.history);
        Assert.Contains("Commander stellt die Plattform " + Game.Get<platformScript>("PLATFORM_40").platformName + " ein.", History.history);
    }

    [Fact]
    public void EventDialogYesClosesIt()
    {
        Game.Load();
        Game.Frames(1);
        Game.Main.menuState = 12;
        Game.Main.eventString = "Messe";
        // Answering JA closes dialog 12 (menuState back to 0), and Event_0 shows the event string.
        Game.Get<eventScript>().GUI_Event("JA");
        Assert.Equal(0, Game.Main.menuState);
        Assert.Equal("Messe", Game.Get<UnityEngine.UI.Text>("Event_0").text);
    }
}
