/*
 * Checks the office purchase dialog of the real-estate component: prices and rents, the refund for
 * furniture, refusal when money is short, and a full purchase. The purchase clears the rooms,
 * writes slot 99, loads the new office scene and restores the game there. Tests call the dialog
 * and the scene coroutine directly and run frames until the active scene changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class OfficeTests
{
    static immobilienScript Office => Game.Get<immobilienScript>();

    /// <summary>
    /// Spawns a piece of furniture of the given type; two of them, of types 1 and 3, give the $ 300
    /// refund checked below.
    /// </summary>
    static void Furniture(int typ) => Game.Spawn<objectScript>("Moebel", "Object").typ = typ;

    [Fact]
    public void PriceAndRentScaleWithDifficulty()
    {
        Game.Load();
        Game.Frames(1);
        // Office 3 costs 200,000 and 4,000 a month at the scene's starting difficulty; at
        // difficulty 2 both are three times as much.
        Assert.Equal(200000, Office.GetImmobilienpreis(3));
        Assert.Equal(4000, Office.GetImmobilienMonatskosten(3));
        Game.Main.schwierigkeit = 2;
        Assert.Equal(600000, Office.GetImmobilienpreis(3));
        Assert.Equal(12000, Office.GetImmobilienMonatskosten(3));
    }

    [Fact]
    public void PurchaseDialogRefreshesTheRefundAndNoOrTooLittleMoneyBuysNothing()
    {
        Game.Load();
        Game.Frames(1);
        Furniture(1);
        Furniture(3);
        Office.GUI_Wirklich_Immobilie_erwerben("");
        Assert.Equal("$ 300", Game.Get<Text>("ImmobilieErwerben").text);

        // No from menu state 56 returns to 55 and clears the selection to -1.
        Office.selectedImmobilie = 3;
        Game.Main.menuState = 56;
        Office.GUI_Wirklich_Immobilie_erwerben("NEIN");
        Assert.Equal((55, -1), (Game.Main.menuState, Office.selectedImmobilie));

        Office.selectedImmobilie = 3;
        // Money is one dollar short of the 200,000 price. Nothing is paid, a message with the
        // current money is posted and the scene stays.
        Game.Main.money = 199999;
        Office.GUI_Wirklich_Immobilie_erwerben("JA");
        Game.Frames(1);
        Assert.Equal(199999, Game.Main.money);
        Assert.Contains("Nicht genug Geld: $ 199,999", Game.Get<interfaceScript>().nachrichten);
        Assert.Equal("scene001", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BuyingAnOfficeMovesTheGameThereAndChargesItsRent()
    {
        Game.Load();
        Game.Frames(1);
        mainScript before = Game.Main;
        before.money = 1000000;
        Furniture(1);
        Furniture(3);
        Game.Spawn<roomScript>("Raum", "Room");
        engineScript unfinished = Game.Spawn<engineScript>("E1", "Engine");
        (unfinished.ID, unfinished.roomID) = (40, 2);
        engineScript finished = Game.Spawn<engineScript>("E2", "Engine");
        (finished.ID, finished.roomID, finished.fertig) = (41, 5, true);
        gameScript unreleased = Game.Spawn<gameScript>("G1", "Game");
        (unreleased.gameName, unreleased.roomID) = ("Neu", 4);
        gameScript released = Game.Spawn<gameScript>("G2", "Game");
        (released.gameName, released.roomID, released.veroeffentlicht) = ("Alt", 6, true);
        platformScript console = Game.Spawn<platformScript>("K", "Platform_InWork");
        (console.ID, console.player, console.roomID, console.pics) = (90, true, 3, new Sprite[1]);
        Game.Spawn<auftragScript>("A1", "Auftrag").roomID = 2;
        Game.Spawn<auftragScript>("A2", "Auftrag").roomID = -1;

        Office.selectedImmobilie = 3;
        Office.GUI_Wirklich_Immobilie_erwerben("JA");
        // Payment is immediate: 1,000,000 − 200,000 price + 300 refund = 800,300.
        Assert.Equal(1000000 - 200000 + 300, before.money);
        Game.Frames(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Room"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Object"));
        // The move takes several frames, so frames run until the scene is no longer scene001.
        while (SceneManager.GetActiveScene().name == "scene001")
            Game.Frames(1);

        Assert.Equal("scene004", SceneManager.GetActiveScene().name);
        // Slot 99 holds the game after the move. Two frames later a new main component holds the
        // carried-over money at year 1, month 1, week 3.
        Assert.NotEqual("", Game.Get<saveScript>().LoadSlot(99));
        Game.Frames(2);
        mainScript after = Game.Main;
        Assert.NotSame(before, after);
        Assert.Equal((800300L, 1, 1, 3), (after.money, after.jahr, after.monat, after.woche));
        engineScript[] engines = GameObject.FindGameObjectsWithTag("Engine").Select(e => e.GetComponent<engineScript>()).ToArray();
        // Objects tied to the old rooms lose them: the unfinished engine, the unreleased game, the
        // console in work and the one remaining contract end at roomID -1. The finished engine and
        // the released game keep their rooms.
        Assert.Equal(-1, engines.Single(e => e.ID == 40).roomID);
        Assert.Equal(5, engines.Single(e => e.ID == 41).roomID);
        gameScript[] games = GameObject.FindGameObjectsWithTag("Game").Select(g => g.GetComponent<gameScript>()).ToArray();
        Assert.Equal(-1, games.Single(g => g.gameName == "Neu").roomID);
        Assert.Equal(6, games.Single(g => g.gameName == "Alt").roomID);
        Assert.Equal(-1, Game.Get<platformScript>("PLATFORM_90").roomID);
        Assert.Equal(-1, GameObject.FindGameObjectsWithTag("Auftrag").Single().GetComponent<auftragScript>().roomID);

        // At the next month change the 4,000 rent of office 3 is charged, leaving 800,300 − 4,000.
        Game.Until(1, 2);
        Assert.Equal(800300 - 4000, after.money);
        Assert.Equal(4000, after.mbAusgabenBuero);
    }

    [Theory]
    [InlineData(0, "scene002", 0)]
    [InlineData(11, "scene012", 1)]
    public void OfficeIndexLoadsItsScene(int office, string scene, int achievement)
    {
        // The achievement flag is reset first because PlayerPrefs persist between tests; of the
        // two cases, only office 11 sets it.
        PlayerPrefs.SetInt("ACH_OFFICE", 0);
        Game.Load();
        Game.Frames(1);
        Office.selectedImmobilie = office;
        Office.StartCoroutine(Office.LoadScene());
        while (SceneManager.GetActiveScene().name == "scene001")
            Game.Frames(1);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Equal(achievement, PlayerPrefs.GetInt("ACH_OFFICE"));
    }
}
