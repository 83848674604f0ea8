public partial class saveScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Writes every object tagged "Platform" under keys built as prefix plus index, so index 3
    /// gives "plat_ID_3". Every key written here must keep its name and type, because
    /// LoadPlatforms reads each one back by that exact tag.
    /// </summary>
    public virtual void SavePlatforms(ES2Writer writer)
    {
        // Counts the entries written so far and supplies the numeric suffix for every key. It
        // rises once per object and starts at 0, so the keys run 0, 1, 2 and so on with no gaps.
        // LoadPlatforms depends on that, because it stops at the first index whose plat_ID key is
        // missing.
        int a = 0;
        // Only objects carrying this exact tag are saved. The order of the saved entries is the
        // order this call returns, so an object's index can differ from one save to the next.
        UnityEngine.GameObject[] platformObjects = UnityEngine.GameObject.FindGameObjectsWithTag("Platform");
        UnityEngine.GameObject go;
        platformScript platObject;
        int g = 0;
        // The length is read once into j before the loop starts. With no tagged objects the body
        // never runs and no keys are written.
        for (int j = platformObjects.Length; g < j; g++)
        {
            go = platformObjects[g];
            // Each tagged object is expected to carry a platformScript, since every Write below
            // reads a field from it.
            platObject = (platformScript)go.GetComponent(typeof(platformScript));
            writer.Write<int>(platObject.ID, "plat_ID_" + a);
            writer.Write<float>(platObject.marketshare, "plat_marketshare_" + a);
            writer.Write<int>(platObject.jahr, "plat_jahr_" + a);
            writer.Write<int>(platObject.monat, "plat_monat_" + a);
            writer.Write<int>(platObject.woche, "plat_woche_" + a);
            writer.Write<int>(platObject.games, "plat_games_" + a);
            writer.Write<int>(platObject.verkauftInsgesamt, "plat_verkauftInsgesamt_" + a);
            writer.Write<int>(platObject.stars, "plat_stars_" + a);
            writer.Write<bool>(platObject.removed, "plat_removed_" + a);
            writer.Write<bool>(platObject.imBesitz, "plat_imBesitz_" + a);
            writer.Write<int>(platObject.verkaufteEinheitenOriginal, "plat_verkaufteEinheitenOriginal_" + a);
            writer.Write<bool>(platObject.player, "plat_player_" + a);
            writer.Write<bool>(platObject.complete, "plat_complete_" + a);
            writer.Write<int>(platObject.chip, "plat_chip_" + a);
            writer.Write<int>(platObject.controller, "plat_controller_" + a);
            writer.Write<int>(platObject.medium, "plat_medium_" + a);
            writer.Write<int>(platObject.design, "plat_design_" + a);
            writer.Write<int>(platObject.farbe, "plat_farbe_" + a);
            writer.Write<int>(platObject.devCosts, "plat_devCosts_" + a);
            writer.Write<int>(platObject.punkteMax, "plat_punkteMax_" + a);
            writer.Write<int>(platObject.punkte, "plat_punkte_" + a);
            writer.Write<int>(platObject.roomID, "plat_roomID_" + a);
            writer.Write<int>(platObject.preis, "plat_preis_" + a);
            writer.Write<int>(platObject.produktionsKosten, "plat_produktionsKosten_" + a);
            // Stored as a float. LoadPlatforms reads it back as a float and casts it to int,
            // dropping any fraction, so 72.9 loads as 72.
            writer.Write<float>(platObject.qualitaet, "plat_qualitaet_" + a);
            // The name is always written, but LoadPlatforms applies it only to entries whose
            // player flag is true. Other platforms keep the name that comes with their prefab.
            writer.Write<string>(platObject.platformName, "plat_platformName_" + a);
            writer.Write<bool>(platObject.thirdparty, "plat_thirdparty_" + a);
            writer.Write<int>(platObject.bonus, "plat_bonus_" + a);
            writer.Write<long>(platObject.ausgaben_produktion, "plat_ausgaben_produktion_" + a);
            writer.Write<long>(platObject.umsatz, "plat_umsatz_" + a);
            writer.Write<int>(platObject.start_qualitaet, "plat_start_qualitaet_" + a);
            writer.Write<bool>(platObject.autoPreis, "plat_autoPreis_" + a);
            writer.Write<int>(platObject.speicher, "plat_speicher_" + a);
            writer.Write<float>(platObject.pointsHardware, "plat_pointsHardware_" + a);
            writer.Write<int>(platObject.devKitPreis, "plat_devKitPreis_" + a);
            writer.Write<float>(platObject.marketing, "plat_marketing_" + a);
            // Both loaders check that the maxSize and isHandheld keys exist before reading them.
            // Saves that lack these two keys still load, so they must stay optional on the read
            // side.
            writer.Write<int>(platObject.maxSize, "plat_maxSize_" + a);
            writer.Write<bool>(platObject.isHandheld, "plat_isHandheld_" + a);
            // The counter advances only after all of this object's keys are written. Every field
            // of one platform therefore shares the same suffix.
            a++;
        }
    }

    /// <summary>
    /// Writes the same fields as SavePlatforms, for objects tagged "Platform_InWork". It uses the
    /// prefix "platIW_" so both sets can share one file without their keys colliding. Index 0 here
    /// gives "platIW_ID_0". LoadPlatformsInWork reads these keys back by the same names and types,
    /// and it stops at the first missing platIW_ID index.
    /// </summary>
    public virtual void SavePlatformsInWork(ES2Writer writer)
    {
        // Numbers the in-work entries from 0 on its own. It is independent of the counter used by
        // SavePlatforms, which is safe because the two sets use different prefixes.
        int a = 0;
        // Only objects with the "Platform_InWork" tag are found here. LoadPlatformsInWork sets
        // this tag on every object it creates, so loaded in-work platforms are saved again on the
        // next save.
        UnityEngine.GameObject[] gameObjects = UnityEngine.GameObject.FindGameObjectsWithTag("Platform_InWork");
        UnityEngine.GameObject go;
        platformScript platObject;
        int g = 0;
        for (int j = gameObjects.Length; g < j; g++)
        {
            go = gameObjects[g];
            // As in SavePlatforms, each tagged object is expected to have a platformScript
            // component.
            platObject = (platformScript)go.GetComponent(typeof(platformScript));
            writer.Write<int>(platObject.ID, "platIW_ID_" + a);
            writer.Write<float>(platObject.marketshare, "platIW_marketshare_" + a);
            writer.Write<int>(platObject.jahr, "platIW_jahr_" + a);
            writer.Write<int>(platObject.monat, "platIW_monat_" + a);
            writer.Write<int>(platObject.woche, "platIW_woche_" + a);
            writer.Write<int>(platObject.games, "platIW_games_" + a);
            writer.Write<int>(platObject.verkauftInsgesamt, "platIW_verkauftInsgesamt_" + a);
            writer.Write<int>(platObject.stars, "platIW_stars_" + a);
            writer.Write<bool>(platObject.removed, "platIW_removed_" + a);
            writer.Write<bool>(platObject.imBesitz, "platIW_imBesitz_" + a);
            writer.Write<int>(platObject.verkaufteEinheitenOriginal, "platIW_verkaufteEinheitenOriginal_" + a);
            writer.Write<bool>(platObject.player, "platIW_player_" + a);
            writer.Write<bool>(platObject.complete, "platIW_complete_" + a);
            writer.Write<int>(platObject.chip, "platIW_chip_" + a);
            writer.Write<int>(platObject.controller, "platIW_controller_" + a);
            writer.Write<int>(platObject.medium, "platIW_medium_" + a);
            writer.Write<int>(platObject.design, "platIW_design_" + a);
            writer.Write<int>(platObject.farbe, "platIW_farbe_" + a);
            writer.Write<int>(platObject.devCosts, "platIW_devCosts_" + a);
            writer.Write<int>(platObject.punkteMax, "platIW_punkteMax_" + a);
            writer.Write<int>(platObject.punkte, "platIW_punkte_" + a);
            writer.Write<int>(platObject.roomID, "platIW_roomID_" + a);
            writer.Write<int>(platObject.preis, "platIW_preis_" + a);
            writer.Write<int>(platObject.produktionsKosten, "platIW_produktionsKosten_" + a);
            writer.Write<float>(platObject.qualitaet, "platIW_qualitaet_" + a);
            writer.Write<string>(platObject.platformName, "platIW_platformName_" + a);
            writer.Write<bool>(platObject.thirdparty, "platIW_thirdparty_" + a);
            writer.Write<int>(platObject.bonus, "platIW_bonus_" + a);
            // The two money totals are written as long, and the loader reads them as long as well.
            // Any change to one side's type must be made on the other side too.
            writer.Write<long>(platObject.ausgaben_produktion, "platIW_ausgaben_produktion_" + a);
            writer.Write<long>(platObject.umsatz, "platIW_umsatz_" + a);
            writer.Write<int>(platObject.start_qualitaet, "platIW_start_qualitaet_" + a);
            writer.Write<bool>(platObject.autoPreis, "platIW_autoPreis_" + a);
            writer.Write<int>(platObject.speicher, "platIW_speicher_" + a);
            writer.Write<float>(platObject.pointsHardware, "platIW_pointsHardware_" + a);
            writer.Write<int>(platObject.devKitPreis, "platIW_devKitPreis_" + a);
            writer.Write<float>(platObject.marketing, "platIW_marketing_" + a);
            writer.Write<int>(platObject.maxSize, "platIW_maxSize_" + a);
            writer.Write<bool>(platObject.isHandheld, "platIW_isHandheld_" + a);
            a++;
        }
    }

    /// <summary>
    /// Rebuilds one platform object for each saved "plat_" entry, starting at index 0 and moving
    /// upward. The reader supplies the values. The filename is used only to test whether a tag
    /// exists, through ES2's "?tag=" form. Each entry creates a new instance of a prefab and copies
    /// the saved fields onto its platformScript, and that instance is what SavePlatforms later
    /// finds by its tag.
    /// </summary>
    public virtual void LoadPlatforms(ES2Reader reader, string filename)
    {
        int a = 0;
        int plat_ID;
        float plat_marketshare;
        int plat_jahr;
        int plat_monat;
        int plat_woche;
        int plat_games;
        int plat_verkauftInsgesamt;
        int plat_stars;
        bool plat_removed;
        bool plat_imBesitz;
        int plat_verkaufteEinheitenOriginal;
        bool plat_player;
        bool plat_complete;
        int plat_chip;
        int plat_controller;
        int plat_medium;
        int plat_design;
        int plat_farbe;
        int plat_devCosts;
        int plat_punkteMax;
        int plat_punkte;
        int plat_roomID;
        int plat_preis;
        int plat_produktionsKosten;
        int plat_qualitaet;
        string plat_platformName;
        bool plat_thirdparty;
        int plat_bonus;
        long plat_ausgaben_produktion;
        long plat_umsatz;
        int plat_start_qualitaet;
        bool plat_autoPreis;
        int plat_speicher;
        float plat_pointsHardware;
        int plat_devKitPreis;
        float plat_marketing;
        // These two locals are set only when their keys exist, so they need starting values. They
        // are declared outside the loop, so an entry without the keys takes the value read for an
        // earlier entry, or 0 and false if none has been read yet.
        int plat_maxSize = 0;
        bool plat_isHandheld = false;
        // At most 300 entries are read, indices 0 to 299. A save holding more entries loads only
        // the first 300.
        for (; a < 300; a++)
        {
            // The return ends the whole method, not just this pass of the loop. With entries 0, 1
            // and 3 saved, only 0 and 1 are loaded.
            if (!ES2.Exists(filename + "?tag=plat_ID_" + a)) return;
            plat_ID = reader.Read<int>("plat_ID_" + a);
            plat_marketshare = reader.Read<float>("plat_marketshare_" + a);
            plat_jahr = reader.Read<int>("plat_jahr_" + a);
            plat_monat = reader.Read<int>("plat_monat_" + a);
            plat_woche = reader.Read<int>("plat_woche_" + a);
            plat_games = reader.Read<int>("plat_games_" + a);
            plat_verkauftInsgesamt = reader.Read<int>("plat_verkauftInsgesamt_" + a);
            plat_stars = reader.Read<int>("plat_stars_" + a);
            plat_removed = reader.Read<bool>("plat_removed_" + a);
            plat_imBesitz = reader.Read<bool>("plat_imBesitz_" + a);
            plat_verkaufteEinheitenOriginal = reader.Read<int>("plat_verkaufteEinheitenOriginal_" + a);
            plat_player = reader.Read<bool>("plat_player_" + a);
            plat_complete = reader.Read<bool>("plat_complete_" + a);
            plat_chip = reader.Read<int>("plat_chip_" + a);
            plat_controller = reader.Read<int>("plat_controller_" + a);
            plat_medium = reader.Read<int>("plat_medium_" + a);
            plat_design = reader.Read<int>("plat_design_" + a);
            plat_farbe = reader.Read<int>("plat_farbe_" + a);
            plat_devCosts = reader.Read<int>("plat_devCosts_" + a);
            plat_punkteMax = reader.Read<int>("plat_punkteMax_" + a);
            plat_punkte = reader.Read<int>("plat_punkte_" + a);
            plat_roomID = reader.Read<int>("plat_roomID_" + a);
            plat_preis = reader.Read<int>("plat_preis_" + a);
            plat_produktionsKosten = reader.Read<int>("plat_produktionsKosten_" + a);
            // Reads the float that SavePlatforms wrote and truncates it toward zero for the int
            // local.
            plat_qualitaet = (int)reader.Read<float>("plat_qualitaet_" + a);
            plat_platformName = reader.Read<string>("plat_platformName_" + a);
            plat_thirdparty = reader.Read<bool>("plat_thirdparty_" + a);
            plat_bonus = reader.Read<int>("plat_bonus_" + a);
            plat_ausgaben_produktion = reader.Read<long>("plat_ausgaben_produktion_" + a);
            plat_umsatz = reader.Read<long>("plat_umsatz_" + a);
            plat_start_qualitaet = reader.Read<int>("plat_start_qualitaet_" + a);
            plat_autoPreis = reader.Read<bool>("plat_autoPreis_" + a);
            plat_speicher = reader.Read<int>("plat_speicher_" + a);
            plat_pointsHardware = reader.Read<float>("plat_pointsHardware_" + a);
            plat_devKitPreis = reader.Read<int>("plat_devKitPreis_" + a);
            plat_marketing = reader.Read<float>("plat_marketing_" + a);
            // These optional keys are read only after an existence check. A save without them
            // still loads, and the carried or default value is used instead.
            if (ES2.Exists(filename + "?tag=plat_maxSize_" + a)) plat_maxSize = reader.Read<int>("plat_maxSize_" + a);
            if (ES2.Exists(filename + "?tag=plat_isHandheld_" + a)) plat_isHandheld = reader.Read<bool>("plat_isHandheld_" + a);
            UnityEngine.GameObject go;
            // A non-player platform picks its prefab by ID minus one, so ID 1 uses element 0 and
            // ID 5 uses element 4. Its saved ID must therefore lie between 1 and the array length.
            // A player platform always uses element 0, whatever its ID.
            if (!plat_player) go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[plat_ID - 1], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            else go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[0], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            platformScript platObject = (platformScript)go.GetComponent(typeof(platformScript));
            platObject.ID = plat_ID;
            // The object is named from its ID, so ID 12 gives "PLATFORM_12".
            go.name = "PLATFORM_" + platObject.ID;
            platObject.marketshare = plat_marketshare;
            platObject.jahr = plat_jahr;
            platObject.monat = plat_monat;
            platObject.woche = plat_woche;
            platObject.games = plat_games;
            platObject.verkauftInsgesamt = plat_verkauftInsgesamt;
            platObject.stars = plat_stars;
            platObject.removed = plat_removed;
            platObject.imBesitz = plat_imBesitz;
            platObject.verkaufteEinheitenOriginal = plat_verkaufteEinheitenOriginal;
            platObject.player = plat_player;
            // Only player platforms have devKosten cleared to 0. It is a different field from
            // devCosts, which gets its saved value a few steps below.
            if (plat_player) platObject.devKosten = 0;
            platObject.complete = plat_complete;
            platObject.chip = plat_chip;
            platObject.controller = plat_controller;
            platObject.medium = plat_medium;
            platObject.design = plat_design;
            platObject.farbe = plat_farbe;
            platObject.devCosts = plat_devCosts;
            platObject.punkteMax = plat_punkteMax;
            platObject.punkte = plat_punkte;
            platObject.roomID = plat_roomID;
            platObject.preis = plat_preis;
            platObject.produktionsKosten = plat_produktionsKosten;
            platObject.qualitaet = plat_qualitaet;
            platObject.thirdparty = plat_thirdparty;
            // isHandheld is assigned before SetNewPic and SetSprite run further down, so those
            // calls already see the loaded value.
            platObject.isHandheld = plat_isHandheld;
            platObject.bonus = plat_bonus;
            platObject.ausgaben_produktion = plat_ausgaben_produktion;
            platObject.umsatz = plat_umsatz;
            platObject.start_qualitaet = plat_start_qualitaet;
            platObject.autoPreis = plat_autoPreis;
            platObject.speicher = plat_speicher;
            platObject.pointsHardware = plat_pointsHardware;
            platObject.devKitPreis = plat_devKitPreis;
            platObject.marketing = plat_marketing;
            // The saved maxSize is applied only to player consoles, and the last line of the loop
            // then replaces it with GetMaxSize() after the sprite is set. Other consoles keep the
            // maxSize from their prefab.
            if (plat_player) platObject.maxSize = plat_maxSize;
            // Runs for every loaded platform once all the saved fields have been copied in.
            platObject.SetNewPic();
            // Only player platforms get SetSprite and their saved name. For every other platform
            // the saved name read above is left unused.
            if (plat_player)
            {
                platObject.SetSprite();
                platObject.platformName = plat_platformName;
            }
            if (plat_player) platObject.maxSize = platObject.GetMaxSize();
        }
    }

    /// <summary>
    /// Mirrors LoadPlatforms for the "platIW_" keys that SavePlatformsInWork writes, using the same
    /// 300-entry limit and the same stop at the first missing ID. It differs in several ways. Every
    /// entry is created from prefab element 0, whatever its ID. Each new object gets the
    /// "Platform_InWork" tag. SetNewPic is never called and the object is not renamed. SetSprite
    /// and the saved name are applied to every entry, not only to player ones.
    /// </summary>
    public virtual void LoadPlatformsInWork(ES2Reader reader, string filename)
    {
        int a = 0;
        int plat_ID;
        float plat_marketshare;
        int plat_jahr;
        int plat_monat;
        int plat_woche;
        int plat_games;
        int plat_verkauftInsgesamt;
        int plat_stars;
        bool plat_removed;
        bool plat_imBesitz;
        int plat_verkaufteEinheitenOriginal;
        bool plat_player;
        bool plat_complete;
        int plat_chip;
        int plat_controller;
        int plat_medium;
        int plat_design;
        int plat_farbe;
        int plat_devCosts;
        int plat_punkteMax;
        int plat_punkte;
        int plat_roomID;
        int plat_preis;
        int plat_produktionsKosten;
        int plat_qualitaet;
        string plat_platformName;
        bool plat_thirdparty;
        int plat_bonus;
        long plat_ausgaben_produktion;
        long plat_umsatz;
        int plat_start_qualitaet;
        bool plat_autoPreis;
        int plat_speicher;
        float plat_pointsHardware;
        int plat_devKitPreis;
        float plat_marketing;
        // As in LoadPlatforms, these start at 0 and false, and because they live outside the loop
        // a value read for one entry carries over to later entries that lack the key.
        int plat_maxSize = 0;
        bool plat_isHandheld = false;
        for (; a < 300; a++)
        {
            // The return stops loading at the first index with no platIW_ID key, so later entries
            // are skipped even if they exist.
            if (!ES2.Exists(filename + "?tag=platIW_ID_" + a)) return;
            plat_ID = reader.Read<int>("platIW_ID_" + a);
            plat_marketshare = reader.Read<float>("platIW_marketshare_" + a);
            plat_jahr = reader.Read<int>("platIW_jahr_" + a);
            plat_monat = reader.Read<int>("platIW_monat_" + a);
            plat_woche = reader.Read<int>("platIW_woche_" + a);
            plat_games = reader.Read<int>("platIW_games_" + a);
            plat_verkauftInsgesamt = reader.Read<int>("platIW_verkauftInsgesamt_" + a);
            plat_stars = reader.Read<int>("platIW_stars_" + a);
            plat_removed = reader.Read<bool>("platIW_removed_" + a);
            plat_imBesitz = reader.Read<bool>("platIW_imBesitz_" + a);
            plat_verkaufteEinheitenOriginal = reader.Read<int>("platIW_verkaufteEinheitenOriginal_" + a);
            plat_player = reader.Read<bool>("platIW_player_" + a);
            plat_complete = reader.Read<bool>("platIW_complete_" + a);
            plat_chip = reader.Read<int>("platIW_chip_" + a);
            plat_controller = reader.Read<int>("platIW_controller_" + a);
            plat_medium = reader.Read<int>("platIW_medium_" + a);
            plat_design = reader.Read<int>("platIW_design_" + a);
            plat_farbe = reader.Read<int>("platIW_farbe_" + a);
            plat_devCosts = reader.Read<int>("platIW_devCosts_" + a);
            plat_punkteMax = reader.Read<int>("platIW_punkteMax_" + a);
            plat_punkte = reader.Read<int>("platIW_punkte_" + a);
            plat_roomID = reader.Read<int>("platIW_roomID_" + a);
            plat_preis = reader.Read<int>("platIW_preis_" + a);
            plat_produktionsKosten = reader.Read<int>("platIW_produktionsKosten_" + a);
            // The saved float is truncated to an int, so 55.6 becomes 55.
            plat_qualitaet = (int)reader.Read<float>("platIW_qualitaet_" + a);
            plat_platformName = reader.Read<string>("platIW_platformName_" + a);
            plat_thirdparty = reader.Read<bool>("platIW_thirdparty_" + a);
            plat_bonus = reader.Read<int>("platIW_bonus_" + a);
            plat_ausgaben_produktion = reader.Read<long>("platIW_ausgaben_produktion_" + a);
            plat_umsatz = reader.Read<long>("platIW_umsatz_" + a);
            plat_start_qualitaet = reader.Read<int>("platIW_start_qualitaet_" + a);
            plat_autoPreis = reader.Read<bool>("platIW_autoPreis_" + a);
            plat_speicher = reader.Read<int>("platIW_speicher_" + a);
            plat_pointsHardware = reader.Read<float>("platIW_pointsHardware_" + a);
            plat_devKitPreis = reader.Read<int>("platIW_devKitPreis_" + a);
            plat_marketing = reader.Read<float>("platIW_marketing_" + a);
            if (ES2.Exists(filename + "?tag=platIW_maxSize_" + a)) plat_maxSize = reader.Read<int>("platIW_maxSize_" + a);
            if (ES2.Exists(filename + "?tag=platIW_isHandheld_" + a)) plat_isHandheld = reader.Read<bool>("platIW_isHandheld_" + a);
            // Element 0 is used for every in-work entry, so plat_ID never selects a prefab here
            // and needs no range check.
            UnityEngine.GameObject go = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[0], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            // Setting this tag after instantiation means SavePlatformsInWork finds the object on
            // the next save, and SavePlatforms, which searches for "Platform", does not.
            go.tag = "Platform_InWork";
            platformScript platObject = (platformScript)go.GetComponent(typeof(platformScript));
            platObject.ID = plat_ID;
            platObject.marketshare = plat_marketshare;
            platObject.jahr = plat_jahr;
            platObject.monat = plat_monat;
            platObject.woche = plat_woche;
            platObject.games = plat_games;
            platObject.verkauftInsgesamt = plat_verkauftInsgesamt;
            platObject.stars = plat_stars;
            platObject.removed = plat_removed;
            platObject.imBesitz = plat_imBesitz;
            platObject.verkaufteEinheitenOriginal = plat_verkaufteEinheitenOriginal;
            platObject.player = plat_player;
            platObject.complete = plat_complete;
            platObject.chip = plat_chip;
            platObject.controller = plat_controller;
            platObject.medium = plat_medium;
            platObject.design = plat_design;
            platObject.farbe = plat_farbe;
            platObject.devCosts = plat_devCosts;
            platObject.punkteMax = plat_punkteMax;
            platObject.punkte = plat_punkte;
            platObject.roomID = plat_roomID;
            platObject.preis = plat_preis;
            platObject.produktionsKosten = plat_produktionsKosten;
            platObject.qualitaet = plat_qualitaet;
            platObject.thirdparty = plat_thirdparty;
            platObject.isHandheld = plat_isHandheld;
            platObject.bonus = plat_bonus;
            platObject.ausgaben_produktion = plat_ausgaben_produktion;
            platObject.umsatz = plat_umsatz;
            platObject.start_qualitaet = plat_start_qualitaet;
            platObject.autoPreis = plat_autoPreis;
            platObject.speicher = plat_speicher;
            platObject.pointsHardware = plat_pointsHardware;
            platObject.devKitPreis = plat_devKitPreis;
            platObject.marketing = plat_marketing;
            // The saved maxSize is applied to player entries only. It is then replaced by
            // GetMaxSize() on the loop's last line, after the sprite has been set.
            if (plat_player) platObject.maxSize = plat_maxSize;
            // Unlike LoadPlatforms, every in-work entry gets SetSprite and its saved name, whether
            // or not its player flag is set.
            platObject.SetSprite();
            platObject.platformName = plat_platformName;
            if (plat_player) platObject.maxSize = platObject.GetMaxSize();
        }
    }
}
