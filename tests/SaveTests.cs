/*
 * Round-trips games through the save component and checks the save dialogs. A snapshot reflects
 * over public fields to turn the main component, the shown events and every object under the
 * listed tags into text rows. A save is written with SaveBuffer, a fresh scene is loaded and
 * LoadBuffer restores it, after which the snapshot must match. Further tests cover feature arrays
 * of another length, overwriting a slot, slot labels and deletion, the LoadGame flag and the no
 * answers of the dialogs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Tags whose objects are compared, each mapped to the component whose fields are read; both
    /// platform tags use platformScript.
    /// </summary>
    static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type>
    {
        ["Platform"] = typeof(platformScript), ["Platform_InWork"] = typeof(platformScript), ["Engine"] = typeof(engineScript),
        ["NPC"] = typeof(npcScript), ["Game"] = typeof(gameScript), ["Forschung"] = typeof(aktiveForschungScript),
        ["Auftrag"] = typeof(auftragScript), ["Produktionsauftrag"] = typeof(produktionsAuftragScript),
        ["Auftragsspiel"] = typeof(auftragsspielScript), ["freePersonal"] = typeof(freePersonalScript),
    };

    static statistikScript Screens => Game.Get<statistikScript>();

    /// <summary>
    /// Lists the public instance fields declared on the object's own type as name=value, skipping
    /// the named fields, Unity object references and sprite arrays. Arrays are joined with commas
    /// and other values use the invariant culture, so 12.5 prints the same on any locale.
    /// </summary>
    static string Values(object o, params string[] skip) => string.Join(" ", o.GetType()
        .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
        .Where(f => !skip.Contains(f.Name) && !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(Sprite[]))
        .Select(f => f.Name + "=" + (f.GetValue(o) is Array a ? string.Join(",", a.Cast<object>()) : Convert.ToString(f.GetValue(o), CultureInfo.InvariantCulture))));

    /// <summary>What a save holds: mainScript's saved state, eventShown and every saved object.</summary>
    static List<string> Snapshot()
    {
        // Rows are sorted because tag lookups return objects in no fixed order. Date fields and
        // pics are left out of object rows, and only platforms, engines and NPCs add their object
        // name.
        List<string> rows = scripts.SelectMany(s => GameObject.FindGameObjectsWithTag(s.Key)
            .Select(go => s.Key + " " + (s.Key.StartsWith("Platform") || s.Key == "Engine" || s.Key == "NPC" ? go.name : "") + " "
                + Values(go.GetComponent(s.Value), "jahr", "monat", "woche", "pics"))).OrderBy(r => r).ToList();
        rows.Add(Values(Game.Main, "wochenTimer", "menuState", "anzFeatures", "eventString", "researchMessages", "engineMessages", "plattformMessages", "copyprotectMessages"));
        rows.Add("date " + Game.Main.jahr + "/" + Game.Main.monat + "/" + Game.Main.woche);
        rows.Add(string.Join(",", Game.Get<eventScript>().eventShown));
        return rows;
    }

    [Fact]
    public void SavedGameComesBackFieldForField()
    {
        Game.StartAt(3, 5);
        Game.Frames(3);
        mainScript mS_ = Game.Main;
        mS_.money = 1234567;
        mS_.schwierigkeit = 2;
        mS_.AddMoney(3, 500);
        mS_.AddMoney(5, 200);
        // Values above the int range, such as 7,000,000,000 in sales, 5,000,000,000 in platform
        // revenue and 9,000,000,000 in engine income, must come back unchanged.
        mS_.jbUmsatzVerkauf = 7000000000;
        platformScript mine = Game.Spawn<platformScript>("Konsole", "Platform");
        (mine.ID, mine.player, mine.complete, mine.platformName, mine.medium, mine.speicher, mine.qualitaet, mine.umsatz) = (90, true, true, "Meine Konsole", 1, 4, 70, 5000000000);
        mine.design = 2;
        // maxSize is computed with GetMaxSize before the snapshot, so the compared row holds that
        // derived value.
        mine.maxSize = mine.GetMaxSize();
        mS_.myPlatform = 90;
        platformScript project = Game.Spawn<platformScript>("Projekt", "Platform_InWork");
        (project.ID, project.player, project.platformName, project.punkte, project.roomID, project.chip, project.farbe) = (91, true, "Projekt", 40, 3, 2, 1);
        engineScript engine = Game.Spawn<engineScript>("Engine", "Engine");
        (engine.ID, engine.engineName, engine.einnahmen, engine.lizenzabgaben, engine.roomID, engine.features) = (50, "Eigene", 9000000000, 12.5f, 2, new bool[53]);
        engine.features[4] = true;
        // An NPC already in the scene is changed rather than spawned, including its array field.
        npcScript npc = Game.Get<npcScript>("NPC_2");
        (npc.firmenwert, npc.closed, npc.npcName, npc.umsatzbeteiligung) = (777, true, "Umbenannt", new[] { 1, 2, 3 });
        gameScript game = Game.Spawn<gameScript>("Spiel", "Game");
        (game.gameName, game.veroeffentlicht, game.playerGame, game.umsatzGesamt, game.kostenGesamt, game.npcID) = ("Hit", true, true, 900, 300, 2);
        // A second game under the same object name must come back as its own row.
        Game.Spawn<gameScript>("Spiel", "Game").roomID = 4;
        aktiveForschungScript research = Game.Spawn<aktiveForschungScript>("F", "Forschung");
        (research.ID, research.forschungspunkte, research.typ, research.automatic) = (7, 33, 2, true);
        auftragScript contract = Game.Spawn<auftragScript>("A", "Auftrag");
        (contract.ID, contract.auftraggeber, contract.strafe, contract.fertig) = (8, "Kunde", 5000, true);
        produktionsAuftragScript production = Game.Spawn<produktionsAuftragScript>("P", "Produktionsauftrag");
        (production.ID, production.auftraggeber, production.wochen, production.automatic) = (9, "Verlag", 6, true);
        auftragsspielScript contractGame = Game.Spawn<auftragsspielScript>("S", "Auftragsspiel");
        (contractGame.ID, contractGame.gameName, contractGame.platform, contractGame.publisher) = (10, "Auftrag", 17, 4);
        freePersonalScript applicant = Game.Spawn<freePersonalScript>("B", "freePersonal");
        (applicant.ID, applicant.characterName, applicant.slot, applicant.grafik, applicant.gehalt) = (11, "Anna", 3, 55.5f, 3000);
        Game.Frames(1);
        List<string> saved = Snapshot();
        string rivalName = Game.Get<platformScript>("PLATFORM_6").platformName;
        // The rival platform is renamed after the snapshot but before saving. After loading it
        // comes back with its earlier name.
        Game.Get<platformScript>("PLATFORM_6").platformName = "Umbenannt";

        // Slot 0 is written and a fresh scene is loaded. LoadBuffer then restores the slot, and
        // one frame runs before comparing.
        Game.Get<saveScript>().SaveBuffer(0);
        Game.Load();
        Game.Get<saveScript>().LoadBuffer(0);
        Game.Frames(1);

        Assert.Equal(saved, Snapshot());
        Assert.Equal(rivalName, Game.Get<platformScript>("PLATFORM_6").platformName);
        platformScript loaded = Game.Get<platformScript>("PLATFORM_90");
        Assert.Equal("Meine Konsole", loaded.platformName);
        // Sprites are picked again from the loaded indices: design 2 selects pics[2], and the
        // applicant's slot 3 selects fotosSprite[3].
        Assert.Same(loaded.pics[2], loaded.pic_sprite);
        Assert.Same(Game.Get<newPersonalScript>().fotosSprite[3], Game.Get<freePersonalScript>("freePersonal(Clone)").fotoSprite);
    }

    [Theory]
    [InlineData(40)]
    [InlineData(60)]
    public void EngineFeaturesLoadIntoTheCurrentFeatureCount(int anzFeatures)
    {
        Game.Load();
        Game.Frames(1);
        engineScript engine = Game.Spawn<engineScript>("Engine", "Engine");
        (engine.ID, engine.features) = (50, new bool[53]);
        // The saved array has 53 entries with 39 and 52 set. Loading fits it to the current count,
        // cut to 40 (keeping 39) or grown to 60 (keeping both).
        engine.features[39] = engine.features[52] = true;
        Game.Get<saveScript>().SaveBuffer(2);

        Game.Load();
        // anzFeatures is set before LoadBuffer because the loaded array takes its length from it.
        Game.Main.anzFeatures = anzFeatures;
        Game.Get<saveScript>().LoadBuffer(2);
        Game.Frames(1);
        bool[] features = Game.Get<engineScript>("ENGINE_50").features;
        Assert.Equal(anzFeatures, features.Length);
        Assert.Equal(new[] { 39, 52 }.Where(i => i < anzFeatures), Enumerable.Range(0, anzFeatures).Where(i => features[i]));
    }

    [Fact]
    public void SlotWrittenTwiceHoldsOnlyTheSecondSave()
    {
        // The first save comes from year 3 and the second from a fresh start in year 1. Loading
        // must show year 1 and the second save's platform count, with nothing left of the first.
        Game.StartAt(3, 5);
        Game.Frames(3);
        Game.Get<saveScript>().SaveBuffer(1);
        Game.Load();
        Game.Frames(3);
        int platforms = GameObject.FindGameObjectsWithTag("Platform").Length;
        Game.Get<saveScript>().SaveBuffer(1);

        Game.Load();
        Game.Get<saveScript>().LoadBuffer(1);
        Game.Frames(1);
        Assert.Equal(platforms, GameObject.FindGameObjectsWithTag("Platform").Length);
        Assert.Equal(1, Game.Main.jahr);
    }

    [Fact]
    public void SlotLabelsShowUntilTheSaveIsDeleted()
    {
        Game.Load();
        Game.Frames(1);
        // saveSlotBuffer picks slot index 2; yes saves there and sets menuState 0.
        Screens.saveSlotBuffer = 2;
        Screens.GUI_Save_Game_Really("JA");
        Assert.Equal(0, Game.Main.menuState);
        Screens.LoadSlotStrings();
        // The slot label shows the saved date, and the time string begins with today's date.
        Assert.Equal("Jahr 1 - Monat 1 - Woche 1", Screens.slotStrings[2]);
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Screens.slotTimeStrings[2].Substring(0, 10));

        Screens.saveSlotLoeschenBuffer = 2;
        Game.Main.menuState = 151;
        Screens.GUI_Save_Loeschen("JA");
        // Deleting index 2 shows it as Slot 3, returns from 151 to 79 and empties both strings.
        Assert.Equal("Slot 3", Game.Get<UnityEngine.UI.Text>("wl_saveSlot").text);
        Assert.Equal(79, Game.Main.menuState);
        Assert.Equal("", Screens.slotStrings[2]);
        Assert.Equal("", Screens.slotTimeStrings[2]);

        Game.Get<saveScript>().SaveBuffer(6);
        Game.Get<saveScript>().SaveBuffer(99);
        // Delete-all empties every slot string and slot 99 too, then returns to 78.
        Screens.GUI_Wirklich_Alle_Saves_Loeschen("JA");
        Assert.Equal(78, Game.Main.menuState);
        Assert.All(Screens.slotStrings, s => Assert.Equal("", s));
        Assert.Equal("", Game.Get<saveScript>().LoadSlot(99));
    }

    [Fact]
    public void LoadGameFlagLoadsSlot99AtSceneStartAndIsCleared()
    {
        Game.Load();
        Game.Frames(1);
        Game.Main.money = 4321;
        // Slots 0 and 99 both hold 4,321 at first. Slot 99 is then rewritten with 99, so the
        // result below shows that the flag reads slot 99's latest save.
        Game.Get<saveScript>().SaveBuffer(0);
        Game.Get<saveScript>().SaveBuffer(99);
        PlayerPrefs.SetInt("LoadGame", 99);
        Game.Main.money = 99;
        Game.Get<saveScript>().SaveBuffer(99);

        // The scene is loaded directly rather than through Game.Load, which would reset the
        // LoadGame flag to -1 before the scene starts.
        UnityEngine.SceneManagement.SceneManager.LoadScene("scene001");
        Engine.EndFrame();
        Game.Frames(1);
        Assert.Equal(99, Game.Main.money);
        // After use the flag reads -1, so it does not fire again.
        Assert.Equal(-1, PlayerPrefs.GetInt("LoadGame", -1));

        // With the flag cleared nothing is loaded, and money starts at 0.
        Game.Load();
        Game.Frames(1);
        Assert.Equal(0, Game.Main.money);
    }

    [Fact]
    public void SaveDialogsNoReturnToTheirScreens()
    {
        Game.Load();
        Game.Frames(1);
        // Each no answer returns to a state that depends on the dialog and the prior state: 78
        // after saving, 79 from 151, and 78 from 152 and after delete-all. ALLE opens state 260.
        Screens.GUI_Save_Game_Really("NEIN");
        Assert.Equal(78, Game.Main.menuState);
        Game.Main.menuState = 151;
        Screens.GUI_Save_Loeschen("NEIN");
        Assert.Equal(79, Game.Main.menuState);
        Game.Main.menuState = 152;
        Screens.GUI_Save_Loeschen("NEIN");
        Assert.Equal(78, Game.Main.menuState);
        Game.Main.menuState = 0;
        Screens.GUI_Wirklich_Alle_Saves_Loeschen("NEIN");
        Assert.Equal(78, Game.Main.menuState);
        Screens.GUI_Save_Game("ALLE");
        Assert.Equal(260, Game.Main.menuState);
    }
}
