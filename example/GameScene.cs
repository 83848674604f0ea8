// The scene that the Unity editor would hold: the objects, prefabs and inspector values the scripts
// expect. Build() runs for every scene SceneManager loads; the scenes differ only by name here.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Each call creates a fresh Main object, five NPCs and a TV. The scripts find one another
    /// through the single Main object, by GameObject.Find("Main") or by GetComponent on it, so all
    /// of them must stay on that same object.
    /// </summary>
    public static void Build(Scene scene)
    {
        GameObject main = new GameObject("Main");
        mainScript mS_ = main.AddComponent<mainScript>();
        textScript tS_ = main.AddComponent<textScript>();
        saveScript saveS_ = main.AddComponent<saveScript>();
        statistikScript sS_ = main.AddComponent<statistikScript>();
        eventScript eS_ = main.AddComponent<eventScript>();
        immobilienScript immoS_ = main.AddComponent<immobilienScript>();
        main.AddComponent<logicScript>();
        main.AddComponent<interfaceScript>();
        main.AddComponent<buildRoomScript>();
        forschungScript fS_ = main.AddComponent<forschungScript>();
        bueroScript bS_ = main.AddComponent<bueroScript>();
        buildObjectScript boS_ = main.AddComponent<buildObjectScript>();
        newPersonalScript npS_ = main.AddComponent<newPersonalScript>();

        // saveS_ must be assigned before mainScript.Start runs, because Start calls
        // saveS_.LoadBuffer when a slot is pending.
        mS_.saveS_ = saveS_;
        mS_.forschungS_ = fS_;
        mS_.bueroS_ = bS_;
        mS_.boS_ = boS_;
        // Only entry 5 is set, to opaque red; the other seven keep the default Color.
        mS_.colors = new Color[8];
        mS_.colors[5] = new Color(1, 0, 0, 1);
        // The counts for features, genres and the last array (53, 16, 59) match the lengths of
        // forschung_FeaturesExist, forschung_GenreExist and forschung_KonsolenExist.
        mS_.bmpSprites = Sprites(40);
        mS_.spriteFeatures = Sprites(53);
        mS_.spriteGenres = Sprites(16);
        mS_.spriteKonsolenForschung = Sprites(59);
        npS_.fotosSprite = Sprites(20);
        // Entry 0 is typ 1, so typ 1 costs 100 and typ 7 costs 10000.
        boS_.preisObjects = new[] { 100, 250, 500, 1000, 2500, 5000, 10000 };
        immoS_.bmpImmobilie = new Texture2D[12];
        immoS_.preisImmobilie = new int[12];
        immoS_.monatskostenImmobilie = new int[12];
        // i = 0 gives price 50000 and 1000 a month; i = 11 gives 600000 and 12000.
        for (int i = 0; i < 12; i++)
        {
            immoS_.bmpImmobilie[i] = new Texture2D(1, 1);
            immoS_.preisImmobilie[i] = 50000 * (i + 1);
            immoS_.monatskostenImmobilie[i] = 1000 * (i + 1);
        }

        // UI
        sS_.GUI_Jahresbilanz_Objects = Ui<Text>("Jahresbilanz", 21);
        // Ui appends _index only when count is above 1, so these are Monatsbilanz_0 to
        // Monatsbilanz_20, while wl_saveSlot keeps its bare name for lookup.
        sS_.GUI_Monatsbilanz_Objects = Ui<Text>("Monatsbilanz", 21);
        sS_.GUI_Save_Game_Really_Objects = Ui<Text>("SaveGameReally", 2);
        sS_.wl_saveSlot = Ui<Text>("wl_saveSlot", 1)[0];
        sS_.wl_saveName = Ui<Text>("wl_saveName", 1)[0];
        sS_.Engine_Settings_Objects = Ui<Text>("EngineSettings", 4);
        // Index 1 also gets a Slider and index 2 an InputField, next to the Text that every entry
        // has.
        sS_.Engine_Settings_Objects[1].AddComponent<Slider>();
        sS_.Engine_Settings_Objects[2].AddComponent<InputField>();
        // Made without Ui, so it has no Text component.
        sS_.GUI_MeineGames_Umsatz_Objects = new[] { new GameObject("MeineGamesUmsatz") };
        eS_.GUI_Event_Objects = Ui<Text>("Event", 2);
        eS_.GUI_Event_Objects[1].AddComponent<Image>();
        immoS_.GUI_Wirklich_Immobilie_erwerben_Objects = Ui<Text>("ImmobilieErwerben", 1);

        // Prefabs
        mS_.prefabsPlatforms = new GameObject[81];
        // IDs run from 1 to 81. Original units repeat every ten entries: i = 0 and i = 10 give
        // 1,200,000, and i = 9 gives 2,280,000. For i = 0, UpdateVerkauf adds 10,000 units a
        // month.
        for (int i = 0; i < 81; i++)
        {
            platformScript pS_ = Prefab<platformScript>("Platform", "Platform");
            pS_.ID = i + 1;
            // tS_.platforms needs at least 81 entries and tS_.engines at least 31, or Build
            // throws.
            pS_.platformName = tS_.platforms[i];
            pS_.verkaufteEinheitenOriginal = 1200000 + 120000 * (i % 10);
            pS_.complete = true;
            pS_.qualitaet = 50;
            // pic_sprite starts as pics[0], the same value SetNewPic sets, and SetSprite picks
            // among the four by design.
            pS_.pics = Sprites(4);
            pS_.pic_sprite = pS_.pics[0];
            mS_.prefabsPlatforms[i] = pS_.gameObject;
        }
        mS_.prefabsEngines = new GameObject[31];
        for (int i = 0; i < 31; i++)
        {
            engineScript engine = Prefab<engineScript>("Engine", "Engine");
            // Engine IDs start at 0, unlike the platform IDs.
            engine.ID = i;
            engine.engineName = tS_.engines[i];
            engine.fertig = true;
            mS_.prefabsEngines[i] = engine.gameObject;
        }
        // Only indices 1, 2, 5, 16, 19 and 24 are filled, and the rest stay null;
        // saveScript.LoadGames instantiates index 2.
        mS_.prefabs = new GameObject[25];
        mS_.prefabs[1] = Prefab<engineScript>("Engine", "Engine").gameObject;
        mS_.prefabs[2] = Prefab<gameScript>("Game", "Game").gameObject;
        mS_.prefabs[5] = Prefab<auftragScript>("Auftrag", "Auftrag").gameObject;
        mS_.prefabs[16] = Prefab<produktionsAuftragScript>("Produktionsauftrag", "Produktionsauftrag").gameObject;
        mS_.prefabs[19] = Prefab<freePersonalScript>("freePersonal", "freePersonal").gameObject;
        mS_.prefabs[24] = Prefab<auftragsspielScript>("Auftragsspiel", "Auftragsspiel").gameObject;
        fS_.prefabAktiveForschung = Prefab<aktiveForschungScript>("Forschung", "Forschung").gameObject;

        mS_.prefabsGUI = new GameObject[14];
        // mainScript.NoEntry instantiates prefabsGUI[0] and sets its Text, so this component is
        // required.
        GameObject noEntry = Engine.Prefab("NoEntry");
        noEntry.AddComponent<Text>();
        mS_.prefabsGUI[0] = noEntry;
        MG_Umsatz row = Prefab<MG_Umsatz>("MG_Umsatz", "Untagged");
        row.objects = new GameObject[4];
        // Spalte0 to Spalte3 are parented under the row without keeping their world position.
        for (int i = 0; i < 4; i++)
        {
            row.objects[i] = Engine.Prefab("Spalte" + i);
            row.objects[i].AddComponent<Text>();
            row.objects[i].transform.SetParent(row.transform, false);
        }
        mS_.prefabsGUI[13] = row.gameObject;

        // Rival companies
        for (int i = 1; i <= 5; i++)
        {
            // Tagged NPC so that SaveNPCs finds them; names come from tS_.publisher indices 1 to
            // 5, so index 0 is not used here.
            GameObject npc = new GameObject("NPC_" + i) { tag = "NPC" };
            npcScript nS_ = npc.AddComponent<npcScript>();
            nS_.ID = i;
            nS_.npcName = tS_.publisher[i];
        }

        // TV
        GameObject tv = new GameObject("TV");
        // Two materials, so a path such as materials.1.mainTexture resolves.
        tv.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
        tvScript tvS_ = tv.AddComponent<tvScript>();
        tvS_.bmpTextures = new[] { new Texture2D(1, 1) { name = "Bild0" }, new Texture2D(1, 1) { name = "Bild1" }, new Texture2D(1, 1) { name = "Bild2" } };
        tvS_.bmpRauschen = new Texture2D(1, 1) { name = "Rauschen" };
    }

    /// <summary>
    /// Each call returns a new array of new sprites, so no two fields share one.
    /// </summary>
    static Sprite[] Sprites(int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = "blank" };
        return sprites;
    }

    /// <summary>
    /// With count 1 the object keeps the given name; otherwise the objects get _0, _1 and so on.
    /// Each object gets one component of type T.
    /// </summary>
    static GameObject[] Ui<T>(string name, int count) where T : Component
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject(count == 1 ? name : name + "_" + i);
            objects[i].AddComponent<T>();
        }
        return objects;
    }

    /// <summary>
    /// The component is returned, so callers reach the object through .gameObject.
    /// </summary>
    static T Prefab<T>(string name, string tag) where T : Component
    {
        GameObject go = Engine.Prefab(name);
        go.tag = tag;
        return go.AddComponent<T>();
    }
}
