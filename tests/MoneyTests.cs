/*
 * Exercises the money screens of the statistics component against a freshly loaded scene: the
 * yearly and monthly statements, the quit and exit dialogs, the engine price dialog and the ranked
 * profit list. Each test loads the scene and runs one frame before touching it. It then sets
 * fields on the main component, calls a screen method directly, and reads back labels found by
 * object name, menu states or booked values.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MoneyTests
{
    static statistikScript Screens => Game.Get<statistikScript>();
    static immobilienScript Office => Game.Get<immobilienScript>();

    static Text Label(string name) => Game.Get<Text>(name);

    [Fact]
    public void YearlyStatementShowsEveryBookedValueItsTotalsAndTheBalance()
    {
        Game.Load();
        Game.Frames(1);
        mainScript mS_ = Game.Main;
        // Money is set directly, while AddMoney both changes it and books the amount: category 3
        // adds 2,500 and category 5 takes 1,000, leaving 11,500.
        mS_.money = 10000;
        mS_.AddMoney(3, 2500);
        mS_.AddMoney(5, 1000);
        mS_.jbUmsatzVerkauf = 1000000;
        mS_.jbUmsatzKonsolen = 7;
        mS_.jbAusgabenPersonal = 1200000;
        mS_.jbAusgabenKonsolen = 8;
        Screens.GUI_Jahresbilanz("");

        Assert.Equal(11500, mS_.money);
        Assert.Equal("$ 1,000,000", Label("Jahresbilanz_0").text);
        Assert.Equal("$ 2,500", Label("Jahresbilanz_5").text);
        // The income total is the sum of the booked income lines, 1,000,000 + 2,500 + 7 =
        // 1,002,507. The cost total below is 1,200,000 + 1,000 + 8 = 1,201,008.
        Assert.Equal("$ 1,002,507", Label("Jahresbilanz_6").text);
        Assert.Equal("$ 1,200,000", Label("Jahresbilanz_8").text);
        Assert.Equal("$ 1,000", Label("Jahresbilanz_9").text);
        Assert.Equal("$ 1,201,008", Label("Jahresbilanz_17").text);
        // The balance is income minus costs, 1,002,507 − 1,201,008 = −198,501, and a negative
        // balance is drawn in colors[5].
        Assert.Equal("$ -198,501", Label("Jahresbilanz_18").text);
        Assert.Equal("$ 7", Label("Jahresbilanz_19").text);
        Assert.Equal("$ 8", Label("Jahresbilanz_20").text);
        Assert.Equal(mS_.colors[5], Label("Jahresbilanz_18").color);

        // Raising sales by exactly 198,501 brings income to 1,201,008, so the balance is zero. A
        // zero balance is drawn black, not in the negative colour.
        mS_.jbUmsatzVerkauf = 1198501;
        Screens.GUI_Jahresbilanz("");
        Assert.Equal("$ 0", Label("Jahresbilanz_18").text);
        Assert.Equal(Color.black, Label("Jahresbilanz_18").color);
    }

    [Fact]
    public void MonthlyStatementStartsAgainEachMonthAndTheYearlyOneEachYear()
    {
        Game.Load();
        Game.Frames(1);
        mainScript mS_ = Game.Main;
        // 600 under category 3 and 100 of support costs give a month balance of 500, drawn black.
        mS_.AddMoney(3, 600);
        mS_.mbAusgabenSupport = 100;
        Screens.GUI_Monatsbilanz("");
        Assert.Equal("$ 600", Label("Monatsbilanz_5").text);
        Assert.Equal("$ 100", Label("Monatsbilanz_13").text);
        Assert.Equal("$ 500", Label("Monatsbilanz_18").text);
        Assert.Equal(Color.black, Label("Monatsbilanz_18").color);

        Game.Until(1, 2);
        Screens.GUI_Monatsbilanz("");
        Assert.Equal("$ 0", Label("Monatsbilanz_5").text);
        Assert.Equal("$ 2,000", Label("Monatsbilanz_9").text);
        Assert.Equal("$ -2,000", Label("Monatsbilanz_18").text);
        Assert.Equal(mS_.colors[5], Label("Monatsbilanz_18").color);
        Assert.Equal(600, mS_.jbUmsatzSonstiges);

        // At the turn to year 2 the yearly fields restart too, and the yearly office cost already
        // holds 2,000 for the new year.
        Game.Until(2, 1);
        Assert.Equal(0, mS_.jbUmsatzSonstiges);
        Assert.Equal(2000, mS_.jbAusgabenBuero);
    }

    [Fact]
    public void QuitDialogsAndLoadScreenExit()
    {
        // Application.quitting is a static event, so the handler is removed in finally. Left
        // attached, it would outlive this test.
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try
        {
            Game.Load();
            Game.Frames(1);
            // No leaves the game running and sets menuState 209; only yes raises the quitting
            // event.
            Screens.GUI_Wirklich_Back_To_Windows("NEIN");
            Assert.Equal(209, Game.Main.menuState);
            Assert.False(quit);
            Screens.GUI_Wirklich_Back_To_Windows("JA");
            Assert.True(quit);
        }
        finally
        {
            Application.quitting -= onQuit;
        }

        // The no answer of the end-game dialog depends on the menu state set before it: from 80 it
        // goes to 209, and from 135 it goes to 134.
        Game.Main.menuState = 80;
        Screens.GUI_Wirklich_Spiel_beenden("NEIN");
        Assert.Equal(209, Game.Main.menuState);
        Game.Main.menuState = 135;
        Screens.GUI_Wirklich_Spiel_beenden("NEIN");
        Assert.Equal(134, Game.Main.menuState);
        // Leaving the load screen inside the game scene returns to 209. After yes has moved to
        // sceneMain, the same exit returns to 37 instead.
        Screens.GUI_Load_Game("EXIT");
        Assert.Equal(209, Game.Main.menuState);

        Screens.GUI_Wirklich_Spiel_beenden("JA");
        Assert.Equal(0, Game.Main.menuState);
        // The scene switch only shows once the frame has ended, so EndFrame runs before the active
        // scene is checked.
        Engine.EndFrame();
        Assert.Equal("sceneMain", SceneManager.GetActiveScene().name);
        Game.Frames(1);
        Screens.GUI_Load_Game("EXIT");
        Assert.Equal(37, Game.Main.menuState);
    }

    [Fact]
    public void EngineSettingsSetPriceAndRoyalty()
    {
        Game.Load();
        Game.Frames(1);
        // An engine with price 500 and royalty 10 is spawned and set as selectedEngineScript,
        // which the dialog reads and writes.
        engineScript engine = Game.Spawn<engineScript>("Engine", "Engine");
        (engine.engineName, engine.preis, engine.lizenzabgaben) = ("Eigene", 500, 10);
        Game.Get<bueroScript>().selectedEngineScript = engine;
        InputField price = Game.Get<InputField>("EngineSettings_2");
        Slider royalty = Game.Get<Slider>("EngineSettings_1");

        // Init copies the engine's price and royalty into the input field and the slider.
        Screens.Engine_Settings_Init();
        Assert.Equal("500", price.text);
        Assert.Equal(10, royalty.value);

        (price.text, royalty.value) = ("800", 20);
        // Yes parses the field into preis, takes the slider value as royalty, sets menuState 81
        // and refreshes the name and percent labels.
        Screens.Engine_Settings("JA");
        Assert.Equal((800, 20f, 81), (engine.preis, engine.lizenzabgaben, Game.Main.menuState));
        Assert.Equal("Eigene", Label("EngineSettings_3").text);
        Assert.Equal("20%", Label("EngineSettings_0").text);

        // An empty field keeps the earlier price of 800, and a negative entry is raised to 0.
        price.text = "";
        Screens.Engine_Settings("JA");
        Assert.Equal(800, engine.preis);
        price.text = "-5";
        Screens.Engine_Settings("JA");
        Assert.Equal(0, engine.preis);

        (price.text, royalty.value, Game.Main.menuState) = ("900", 30, 0);
        // Cancel writes neither value back, so preis stays 0 and royalty stays 20. The menu state
        // still becomes 81, and the percent label already follows the slider at 30%.
        Screens.Engine_Settings("CANCEL");
        Assert.Equal((0, 20f, 81), (engine.preis, engine.lizenzabgaben, Game.Main.menuState));
        Assert.Equal("30%", Label("EngineSettings_0").text);
    }

    /// <summary>
    /// Spawns a tagged game whose revenue is gewinn + 1,000 against costs of 1,000, so its profit
    /// is exactly gewinn; for example, 500 gives revenue 1,500.
    /// </summary>
    static void AddGame(string name, long gewinn, bool released = true, bool player = true, int npcID = -1)
    {
        gameScript game = Game.Spawn<gameScript>(name, "Game");
        (game.gameName, game.umsatzGesamt, game.kostenGesamt, game.veroeffentlicht, game.playerGame, game.npcID) = (name, gewinn + 1000, 1000, released, player, npcID);
    }

    /// <summary>
    /// Reads the list's child rows. A ranked row yields the text of each object slot, with "-" for
    /// a slot that is null or destroyed; any other row yields its own single text, such as the
    /// empty-list placeholder.
    /// </summary>
    static string[][] Rows() => Game.Get<Transform>("MeineGamesUmsatz").Cast<Transform>()
        .Select(row => row.GetComponent<MG_Umsatz>() is MG_Umsatz r
            ? r.objects.Select(o => o ? o.GetComponent<Text>().text : "-").ToArray()
            : new[] { row.GetComponent<Text>().text }).ToArray();

    [Fact]
    public void ProfitListRanksReleasedPlayerGames()
    {
        Game.Load();
        Game.Frames(1);
        // Only released player games are ranked. Unfertig and Fremd are left out despite the
        // highest profits, which leaves four rows.
        AddGame("Mittel", 300);
        AddGame("Top", 500);
        AddGame("Flop", -100, npcID: 3);
        AddGame("Auch Mittel", 300);
        AddGame("Unfertig", 9000, released: false);
        AddGame("Fremd", 8000, player: false);
        Screens.GUI_MeineGames_Umsatz_Init();
        Engine.EndFrame();

        string[][] rows = Rows();
        Assert.Equal(4, rows.Length);
        Assert.Equal(new[] { "1.", "Top", "$500", "-" }, rows[0]);
        // The two 300 games tie and their order within ranks 2 and 3 is not fixed, so only the
        // pair of names is compared after sorting.
        Assert.Equal(new[] { "2.", "3." }, new[] { rows[1][0], rows[2][0] });
        Assert.Equal(new[] { "Auch Mittel", "Mittel" }, new[] { rows[1][1], rows[2][1] }.OrderBy(n => n));
        // Top, with npcID -1, has no fourth object and reads "-", while Flop, with npcID 3, has
        // one with empty text. Flop's negative profit is drawn in colors[5].
        Assert.Equal(new[] { "4.", "Flop", "$-100", "" }, rows[3]);
        MG_Umsatz[] scripts = Game.Get<Transform>("MeineGamesUmsatz").Cast<Transform>().Select(t => t.GetComponent<MG_Umsatz>()).ToArray();
        Assert.Equal(Game.Main.colors[5], scripts[3].objects[2].GetComponent<Text>().color);
        Assert.Equal(Color.black, scripts[0].objects[2].GetComponent<Text>().color);
        Assert.Equal("Flop", scripts[3].gS_.gameName);

        // Cancel sets menuState 108 and removes the rows, which are only gone once the frame has
        // ended.
        Screens.GUI_MeineGames_Umsatz("CANCEL");
        Engine.EndFrame();
        Assert.Equal(108, Game.Main.menuState);
        Assert.Empty(Rows());
    }

    [Fact]
    public void ProfitListWithoutGamesShowsNoEntries()
    {
        Game.Load();
        Game.Frames(1);
        // A game that is not the player's does not count, so the list holds only the placeholder
        // row.
        AddGame("Fremd", 8000, player: false);
        Screens.GUI_MeineGames_Umsatz_Init();
        Engine.EndFrame();
        Game.Frames(1);
        Assert.Equal(new[] { new[] { "Keine Einträge" } }, Rows());
    }
}
