/*
 * Drives a set of menu panels for a Unity game. It fills the yearly and monthly balance sheets,
 * handles the quit and return-to-menu confirmations, and runs the save-slot screens for saving,
 * deleting all, deleting one and loading. It also edits a selected engine's price and licence
 * share, and builds a ranking of the player's released games by profit. Start caches the sibling
 * mainScript, textScript and saveScript components, and most handlers read or write through mS_,
 * so they assume Start has already run. Each handler receives a button string such as "JA",
 * "NEIN", "CANCEL" or "EXIT" and moves between panels by assigning mS_.menuState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityScript.Lang;
using UnityEngine.UI;
using Vectrosity;

[Serializable]
public partial class statistikScript : MonoBehaviour
{
    /// <summary>
    /// Shared controller, set once in Start from the same GameObject; nearly every handler reads
    /// money fields, colors, prefabs or menuState through it.
    /// </summary>
    private mainScript mS_;
    private textScript tS_;
    private saveScript saveS_;
    /// <summary>
    /// Text targets of GUI_Jahresbilanz: revenue items at 0-5, total revenue at 6, expense items at
    /// 7-16, total expenses at 17, balance at 18, console revenue at 19 and console expenses at 20.
    /// </summary>
    public GameObject[] GUI_Jahresbilanz_Objects;
    public GameObject[] GUI_Monatsbilanz_Objects;
    public GameObject[] GUI_Save_Game_Really_Objects;
    /// <summary>
    /// Index of the save slot the delete dialog acts on; GUI_Save_Loeschen labels slot 6 with its
    /// own text instead of a number.
    /// </summary>
    [HideInInspector]
    public int saveSlotLoeschenBuffer;
    public GameObject wl_saveSlot;
    public GameObject wl_saveName;
    [HideInInspector]
    public int saveSlotBuffer;
    public GameObject[] Engine_Settings_Objects;
    /// <summary>
    /// Per-slot display texts for slots 0-6, refilled by LoadSlotStrings; slotTimeStrings holds the
    /// matching save dates.
    /// </summary>
    public string[] slotStrings = new string[7];
    public string[] slotTimeStrings = new string[7];
    public GameObject[] GUI_MeineGames_Umsatz_Objects;
    private bool hideSpieleVomMarkt = true;
    public GameObject[] GUI_MeineGames_TochterfirmaGames_Objects;
    [HideInInspector]
    public gameScript selectedBundle;
    private gameScript[] b_gameScripts = new gameScript[5];
    public GameObject[] GUI_MeineGames_Show_Bundle_Objects;
    public GameObject[] GUI_MeineGames_Bundles_Objects;
    private int filterKonzepte = 4;
    public GameObject[] GUI_MeineGames_Konzepte_Objects;
    public GameObject[] GUI_MeineGames_Fanbriefe_Objects;
    public GameObject[] GUI_MeineGames_Objects;
    [HideInInspector]
    public roomScript suppDevelopment_Room;
    public GameObject[] GUI_SuppDevelopment_Objects;
    private int filterNPCGames;
    public GameObject[] GUI_Statistik_NPCGames_Objects;
    [HideInInspector]
    public gameScript gameKonzept;
    public GameObject[] GUI_Show_GameKonzepte_Objects;
    [HideInInspector]
    public gameScript gameFanbrief;
    public GameObject[] GUI_Show_GameFanbriefe_Objects;
    public GameObject[] GUI_WochenCharts_Objects;
    private UnityScript.Lang.Array arrCharts;
    private GameObject[] gosCharts;
    private UnityScript.Lang.Array arrChartsComplete;
    public GameObject[] GUI_DownloadCharts_Objects;
    public GameObject[] GUI_MmoSpielerCharts_Objects;
    public GameObject[] GUI_AllTimeCharts_Objects;
    public GameObject[] GUI_Konsolen_Gewinn_Objects;
    public GameObject[] GUI_Konsolen_Verkauft_Objects;
    public GameObject[] GUI_Konsolen_Spiele_Objects;
    public GameObject[] GUI_Konsolen_Bewertung_Objects;
    public GameObject[] GUI_Konsolen_Komponenten_Objects;
    [HideInInspector]
    public platformScript selectedKonsole_;
    public GameObject[] GUI_Konsolen_Spiele_Show_Objects;
    private int selectedEngine;
    private int filterEngine;
    public GameObject[] GUI_Statistik_Engine_Objects;
    private int filterPlatform;
    public GameObject[] GUI_Statistik_DevKit_Objects;
    public GameObject[] GUI_Statistik_Publisher_Objects;
    private int filterNPC;
    public GameObject[] GUI_Statistik_NPCs_Objects;
    [HideInInspector]
    public npcScript selectedNPCScript;
    public GameObject[] GUI_Statistik_NPCs_Detail_Objects;
    public GameObject[] GUI_CEO_Umsatzbeteiligung_Objects;
    public GameObject[] GUI_NPC_CEO_Objects;
    public GameObject[] GUI_CEO_Thema_Objects;
    public GameObject[] GUI_CEO_Maingenre_Objects;
    public GameObject[] GUI_Wirklich_NPC_Finanzieren_Objects;
    public GameObject[] GUI_BilanzAlleJahre_Objects;
    public GameObject[] GUI_Statistik_CompanyName_Objects;
    public GameObject[] GUI_RoomName_Objects;
    [HideInInspector]
    public roomScript selectedRenameRoom_;
    public GameObject[] GUI_NPC_CompanyName_Objects;
    public GameObject[] GUI_Statistik_Marktanalyse_Objects;
    public GameObject[] GUI_Statistik_Fans_Objects;
    public GameObject[] GUI_Statistik_History_Objects;
    private int buffer_scrollLogo;
    public GameObject[] GUI_NPC_Logo_Objects;
    public GameObject[] GUI_Aufgabe_Verschieben_Objects;
    [HideInInspector]
    public roomScript verschieben_Room;

    /// <summary>
    /// Re-applies the field defaults; selectedEngine is given -1 here, which differs from the int
    /// default of 0.
    /// </summary>
    public statistikScript()
    {
        this.b_gameScripts = new gameScript[5];
        this.filterKonzepte = 4;
        this.hideSpieleVomMarkt = true;
        this.selectedEngine = -1;
        this.slotStrings = new string[7];
        this.slotTimeStrings = new string[7];
    }

    /// <summary>
    /// Looks up the three sibling components; handlers called before this point would find mS_ and
    /// tS_ unset.
    /// </summary>
    public virtual void Start()
    {
        this.mS_ = (mainScript) this.GetComponent(typeof(mainScript));
        this.tS_ = (textScript) this.GetComponent(typeof(textScript));
        this.saveS_ = (saveScript) this.GetComponent(typeof(saveScript));
    }

    /// <summary>
    /// Every term is cast to long before adding, so both totals and the balance are computed in 64
    /// bits. Console revenue and console costs are part of the totals even though they are written
    /// to the last two labels, 19 and 20. The button argument is not read, so any call simply
    /// refreshes the panel.
    /// </summary>
    public virtual void GUI_Jahresbilanz(string button)
    {
        long jbAusgaben = (long) mS_.jbAusgabenPersonal + (long) mS_.jbAusgabenBuero + (long) mS_.jbAusgabenEntwicklung + (long) mS_.jbAusgabenServer + (long) mS_.jbAusgabenProduktion + (long) mS_.jbAusgabenForschung + (long) mS_.jbAusgabenMarketing + (long) mS_.jbAusgabenTraining + (long) mS_.jbAusgabenSupport + (long) mS_.jbAusgabenSonstiges + (long) mS_.jbAusgabenKonsolen;
        long jbUmsatz = (long) mS_.jbUmsatzVerkauf + (long) mS_.jbUmsatzAbos + (long) mS_.jbUmsatzEngines + (long) mS_.jbUmsatzAuftrag + (long) mS_.jbUmsatzSonstiges + (long) mS_.jbUmsatzKonsolen + (long) mS_.jbUmsatzTochterfirmen;
        // Balance is revenue minus expenses; for example 500 in revenue against 700 in costs gives
        // -200, which takes the negative branch below.
        long jbBilanz = jbUmsatz - jbAusgaben;
        ((Text) GUI_Jahresbilanz_Objects[0].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzVerkauf);
        ((Text) GUI_Jahresbilanz_Objects[1].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzAbos);
        ((Text) GUI_Jahresbilanz_Objects[2].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzEngines);
        ((Text) GUI_Jahresbilanz_Objects[3].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzAuftrag);
        ((Text) GUI_Jahresbilanz_Objects[4].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzTochterfirmen);
        ((Text) GUI_Jahresbilanz_Objects[5].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzSonstiges);
        ((Text) GUI_Jahresbilanz_Objects[6].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(jbUmsatz);
        ((Text) GUI_Jahresbilanz_Objects[7].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenEntwicklung);
        ((Text) GUI_Jahresbilanz_Objects[8].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenPersonal);
        ((Text) GUI_Jahresbilanz_Objects[9].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenBuero);
        ((Text) GUI_Jahresbilanz_Objects[10].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenProduktion);
        ((Text) GUI_Jahresbilanz_Objects[11].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenForschung);
        ((Text) GUI_Jahresbilanz_Objects[12].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenMarketing);
        ((Text) GUI_Jahresbilanz_Objects[13].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenSupport);
        ((Text) GUI_Jahresbilanz_Objects[14].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenServer);
        ((Text) GUI_Jahresbilanz_Objects[15].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenTraining);
        ((Text) GUI_Jahresbilanz_Objects[16].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenSonstiges);
        ((Text) GUI_Jahresbilanz_Objects[17].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(jbAusgaben);
        ((Text) GUI_Jahresbilanz_Objects[18].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(jbBilanz);
        ((Text) GUI_Jahresbilanz_Objects[19].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbUmsatzKonsolen);
        ((Text) GUI_Jahresbilanz_Objects[20].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.jbAusgabenKonsolen);

        // Zero counts as non-negative and is drawn black; any loss is drawn in mS_.colors[5].
        if (jbBilanz >= 0)
            ((Text) GUI_Jahresbilanz_Objects[18].GetComponent(typeof(Text))).color = Color.black;
        else
            ((Text) GUI_Jahresbilanz_Objects[18].GetComponent(typeof(Text))).color = mS_.colors[5];
    }

    /// <summary>
    /// Same layout and arithmetic as the yearly sheet, but read from the mb* monthly fields into
    /// GUI_Monatsbilanz_Objects.
    /// </summary>
    public virtual void GUI_Monatsbilanz(string button)
    {
        long mbAusgaben = (long) mS_.mbAusgabenPersonal + (long) mS_.mbAusgabenBuero + (long) mS_.mbAusgabenEntwicklung + (long) mS_.mbAusgabenServer + (long) mS_.mbAusgabenProduktion + (long) mS_.mbAusgabenForschung + (long) mS_.mbAusgabenMarketing + (long) mS_.mbAusgabenTraining + (long) mS_.mbAusgabenSupport + (long) mS_.mbAusgabenSonstiges + (long) mS_.mbAusgabenKonsolen;
        long mbUmsatz = (long) mS_.mbUmsatzVerkauf + (long) mS_.mbUmsatzAbos + (long) mS_.mbUmsatzEngines + (long) mS_.mbUmsatzAuftrag + (long) mS_.mbUmsatzSonstiges + (long) mS_.mbUmsatzKonsolen + (long) mS_.mbUmsatzTochterfirmen;
        long mbBilanz = mbUmsatz - mbAusgaben;

        ((Text) GUI_Monatsbilanz_Objects[0].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzVerkauf);
        ((Text) GUI_Monatsbilanz_Objects[1].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzAbos);
        ((Text) GUI_Monatsbilanz_Objects[2].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzEngines);
        ((Text) GUI_Monatsbilanz_Objects[3].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzAuftrag);
        ((Text) GUI_Monatsbilanz_Objects[4].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzTochterfirmen);
        ((Text) GUI_Monatsbilanz_Objects[5].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzSonstiges);
        ((Text) GUI_Monatsbilanz_Objects[6].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mbUmsatz);
        ((Text) GUI_Monatsbilanz_Objects[7].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenEntwicklung);
        ((Text) GUI_Monatsbilanz_Objects[8].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenPersonal);
        ((Text) GUI_Monatsbilanz_Objects[9].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenBuero);
        ((Text) GUI_Monatsbilanz_Objects[10].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenProduktion);
        ((Text) GUI_Monatsbilanz_Objects[11].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenForschung);
        ((Text) GUI_Monatsbilanz_Objects[12].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenMarketing);
        ((Text) GUI_Monatsbilanz_Objects[13].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenSupport);
        ((Text) GUI_Monatsbilanz_Objects[14].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenServer);
        ((Text) GUI_Monatsbilanz_Objects[15].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenTraining);
        ((Text) GUI_Monatsbilanz_Objects[16].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenSonstiges);
        ((Text) GUI_Monatsbilanz_Objects[17].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mbAusgaben);
        ((Text) GUI_Monatsbilanz_Objects[18].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mbBilanz);
        ((Text) GUI_Monatsbilanz_Objects[19].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbUmsatzKonsolen);
        ((Text) GUI_Monatsbilanz_Objects[20].GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(mS_.mbAusgabenKonsolen);

        // Colors the monthly balance label: black for zero or above, mS_.colors[5] for a loss.
        if (mbBilanz >= 0)
            ((Text) GUI_Monatsbilanz_Objects[18].GetComponent(typeof(Text))).color = Color.black;
        else
            ((Text) GUI_Monatsbilanz_Objects[18].GetComponent(typeof(Text))).color = mS_.colors[5];
    }

    public virtual void GUI_Alle_Skills_Verteilen()
    {
    }

    /// <summary>
    /// "NEIN" returns to menu state 209, and "JA" ends the application through Application.Quit,
    /// which has no effect inside the Unity editor.
    /// </summary>
    public virtual void GUI_Wirklich_Back_To_Windows(string button)
    {
        if (button == "NEIN")
            mS_.menuState = 209;
        else if (button == "JA")
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// The two checks are independent, but the first one writes 209, which the second one does not
    /// test, so at most one of them changes the state; any other current state is left unchanged on
    /// "NEIN".
    /// </summary>
    public virtual void GUI_Wirklich_Spiel_beenden(string button)
    {
        if (button == "NEIN")
        {
            if (mS_.menuState == 80)
                mS_.menuState = 209;

            if (mS_.menuState == 135)
                mS_.menuState = 134;
        }
        else if (button == "JA")
        {
            // The state is reset to 0 before the scene reload so the freshly loaded scene does not
            // start with this dialog's state.
            mS_.menuState = 0;
            SceneManager.LoadScene("sceneMain");
        }
    }

    /// <summary>
    /// Both labels are refreshed on every call, whatever the button. The slot number is shown
    /// 1-based, so saveSlotBuffer 2 appears after text[527] as 3.
    /// </summary>
    public virtual void GUI_Save_Game_Really(string button)
    {
        ((Text) GUI_Save_Game_Really_Objects[0].GetComponent(typeof(Text))).text = tS_.text[527] + (this.saveSlotBuffer + 1);
        ((Text) GUI_Save_Game_Really_Objects[1].GetComponent(typeof(Text))).text = mS_.saveS_.LoadSlot(this.saveSlotBuffer);

        if (button == "NEIN")
            mS_.menuState = 78;
        else if (button == "JA")
        {
            // The menu is closed by setting state 0, and only then is the buffered game written to
            // the chosen slot.
            mS_.menuState = 0;
            mS_.saveS_.SaveBuffer(this.saveSlotBuffer);
        }
    }

    /// <summary>
    /// Clears the seven regular slots 0-6 plus slot 99, then reloads the slot texts so the load and
    /// save lists show the now empty slots.
    /// </summary>
    public virtual void GUI_Wirklich_Alle_Saves_Loeschen(string button)
    {
        if (button == "JA")
        {
            mS_.saveS_.DeleteSave(0);
            mS_.saveS_.DeleteSave(1);
            mS_.saveS_.DeleteSave(2);
            mS_.saveS_.DeleteSave(3);
            mS_.saveS_.DeleteSave(4);
            mS_.saveS_.DeleteSave(5);
            mS_.saveS_.DeleteSave(6);
            mS_.saveS_.DeleteSave(99);

            this.LoadSlotStrings();
            mS_.menuState = 78;
        }
        else if (button == "NEIN")
            mS_.menuState = 78;
    }

    /// <summary>
    /// The slot and save-name labels are set before the button is checked, so a call with any other
    /// button string only refreshes the dialog.
    /// </summary>
    public virtual void GUI_Save_Loeschen(string button)
    {
        if (this.saveSlotLoeschenBuffer != 6)
            ((Text) this.wl_saveSlot.GetComponent(typeof(Text))).text = tS_.text[527] + (this.saveSlotLoeschenBuffer + 1);
        else
            ((Text) this.wl_saveSlot.GetComponent(typeof(Text))).text = tS_.text[528];

        ((Text) this.wl_saveName.GetComponent(typeof(Text))).text = mS_.saveS_.LoadSlot(this.saveSlotLoeschenBuffer);

        if (button == "JA")
        {
            // After a deletion the slot texts are reloaded at the end of this branch so the lists
            // no longer show the removed save.
            mS_.saveS_.DeleteSave(this.saveSlotLoeschenBuffer);
            // State 151 goes back to 79 and 152 goes back to 78; neither result matches the other
            // test, so only one mapping applies.
            if (mS_.menuState == 151)
                mS_.menuState = 79;

            if (mS_.menuState == 152)
                mS_.menuState = 78;

            this.LoadSlotStrings();
        }
        else if (button == "NEIN")
        {
            // Cancelling uses the same state mapping as a confirmed delete, but leaves the slot
            // texts untouched.
            if (mS_.menuState == 151)
                mS_.menuState = 79;

            if (mS_.menuState == 152)
                mS_.menuState = 78;
        }
    }

    /// <summary>
    /// Only "ALLE" is handled here; it opens menu state 260.
    /// </summary>
    public virtual void GUI_Save_Game(string button)
    {
        if (button == "ALLE")
            mS_.menuState = 260;
    }

    /// <summary>
    /// Copies the selected engine's price into the input field and its lizenzabgaben value into the
    /// slider, so that Engine_Settings reads back current values when the player confirms.
    /// </summary>
    public virtual void Engine_Settings_Init()
    {
        string str = mS_.bueroS_.selectedEngineScript.preis + "";

        if (str.Length > 0)
            ((InputField) Engine_Settings_Objects[2].GetComponent(typeof(InputField))).text = str;

        ((Slider) Engine_Settings_Objects[1].GetComponent(typeof(Slider))).value = mS_.bueroS_.selectedEngineScript.lizenzabgaben;
    }

    /// <summary>
    /// "CANCEL" and "JA" both return to state 81; only "JA" writes the input back to the engine.
    /// </summary>
    public virtual void Engine_Settings(string button)
    {
        if (button == "CANCEL")
            mS_.menuState = 81;
        else if (button == "JA")
        {
            mS_.menuState = 81;
            string str2 = ((InputField) Engine_Settings_Objects[2].GetComponent(typeof(InputField))).text;

            // An empty field leaves the existing price unchanged.
            if (str2.Length > 0)
                mS_.bueroS_.selectedEngineScript.preis = UnityBuiltins.parseInt(str2);

            // A negative entry is clamped, so typing -50 stores a price of 0.
            if (mS_.bueroS_.selectedEngineScript.preis < 0)
                mS_.bueroS_.selectedEngineScript.preis = 0;

            // The slider value is stored as it stands, with no range check in this method.
            mS_.bueroS_.selectedEngineScript.lizenzabgaben = ((Slider) Engine_Settings_Objects[1].GetComponent(typeof(Slider))).value;
        }

        ((Text) Engine_Settings_Objects[3].GetComponent(typeof(Text))).text = mS_.bueroS_.selectedEngineScript.engineName;
        ((Text) Engine_Settings_Objects[0].GetComponent(typeof(Text))).text = ((Slider) Engine_Settings_Objects[1].GetComponent(typeof(Slider))).value + "%";
    }

    /// <summary>
    /// Fills the display texts for slots 0-6; slot 99, which the delete-all path also removes, is
    /// not read here.
    /// </summary>
    public virtual void LoadSlotStrings()
    {
        // Fetches saveS_ itself because this can be called before Start has cached it.
        if (!this.saveS_)
            this.saveS_ = (saveScript) this.GetComponent(typeof(saveScript));

        int num = 0;
        while (num < 7)
        {
            this.slotStrings[num] = this.saveS_.LoadSlot(num);
            this.slotTimeStrings[num] = this.saveS_.LoadSavedate(num);
            num++;
        }
    }

    /// <summary>
    /// "EXIT" goes to state 37 when the active scene is sceneMain, otherwise to 209; other buttons
    /// do nothing.
    /// </summary>
    public virtual void GUI_Load_Game(string button)
    {
        if (button == "EXIT")
        {
            Scene scene = SceneManager.GetActiveScene();

            if (scene.name == "sceneMain")
                mS_.menuState = 37;
            else
                mS_.menuState = 209;
        }
    }

    /// <summary>
    /// Rebuilds the profit ranking of released player games in three passes. It first clears old
    /// rows and collects one profit value per qualifying game, then sorts that list into descending
    /// order. Finally it walks the list and, for each distinct profit, adds a row for every game
    /// with that profit. For example, profits 300, 100 and 300 sort to 300, 300, 100; the first 300
    /// adds two rows ranked 1 and 2, the repeated 300 is skipped, and 100 becomes rank 3.
    /// </summary>
    public virtual void GUI_MeineGames_Umsatz_Init()
    {
        UnityScript.Lang.Array gewinne = null;
        GameObject[] games = null;
        gameScript script = null;
        int rang = 0;
        // Existing rows are removed first so a repeated call does not stack a second ranking under
        // the old one.
        this.RemoveAllChilds(GUI_MeineGames_Umsatz_Objects[0]);
        gewinne = new UnityScript.Lang.Array();
        games = GameObject.FindGameObjectsWithTag("Game");
        foreach (GameObject obj in games)
        {
            script = (gameScript) obj.GetComponent(typeof(gameScript));
            // Only games that are both released and owned by the player enter the list; the same
            // filter is applied again when rows are created.
            if (script.veroeffentlicht && script.playerGame)
            {
                long gewinn = script.GetGewinn();
                gewinne.Push(gewinn);
            }
        }
        // Sort orders the values ascending and Reverse then makes the list descending, so the
        // highest profit is ranked first.
        gewinne.Sort();
        gewinne.Reverse();
        long letzterGewinn = -1L;

        System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(gewinne);
        while (enumerator.MoveNext())
        {
            object current = enumerator.Current;
            // The sorted list holds one entry per game, so equal profits appear several times in a
            // row. The inner loop already emits every game with that profit, so repeats of the
            // previous value are skipped to avoid listing the same games twice. letzterGewinn starts
            // at -1 as the "no previous value" marker.
            if (!RuntimeServices.EqualityOperator(letzterGewinn, current))
            {
                // Scans all tagged games again for each distinct profit, so the cost grows with
                // the number of games times the number of distinct profits.
                foreach (GameObject obj in games)
                {
                    script = (gameScript) obj.GetComponent(typeof(gameScript));
                    long gewinn = script.GetGewinn();
                    if (script.veroeffentlicht && script.playerGame && RuntimeServices.EqualityOperator(gewinn, current))
                    {
                        // Rank increases per row, not per profit value, so games with equal profit
                        // get consecutive ranks rather than a shared one.
                        rang++;
                        // Each row is a copy of prefab 13 from mS_.prefabsGUI, parented without
                        // keeping world position so it takes the container's layout.
                        GameObject zeile = UnityEngine.Object.Instantiate<GameObject>(mS_.prefabsGUI[13]);
                        zeile.transform.SetParent(this.GUI_MeineGames_Umsatz_Objects[0].transform, false);
                        MG_Umsatz umsatz = (MG_Umsatz) zeile.GetComponent(typeof(MG_Umsatz));
                        umsatz.gS_ = script;
                        ((Text) umsatz.objects[0].GetComponent(typeof(Text))).text = rang + ".";
                        ((Text) umsatz.objects[1].GetComponent(typeof(Text))).text = script.gameName;
                        ((Text) umsatz.objects[2].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(gewinn);
                        // The marker in objects[3] is shown for games that carry an npcID other
                        // than -1 and is destroyed in every other row.
                        if (script.npcID != -1 && script.playerGame)
                            umsatz.objects[3].SetActive(true);
                        else
                            UnityEngine.Object.Destroy(umsatz.objects[3]);

                        // Only losses change the profit color; rows with zero or positive profit
                        // keep the prefab's color.
                        if (gewinn < 0)
                            ((Text) umsatz.objects[2].GetComponent(typeof(Text))).color = mS_.colors[5];
                    }
                }
            }
            // Remembers the value just handled, including skipped repeats, so the next entry is
            // compared against it.
            letzterGewinn = RuntimeServices.UnboxInt64(current);
            UnityRuntimeServices.Update(enumerator, current);
        }
        // Hands the filled container to mS_.NoEntry, which mainScript runs as a coroutine on this
        // component.
        this.StartCoroutine_Auto(mS_.NoEntry(this.GUI_MeineGames_Umsatz_Objects[0]));
    }

    /// <summary>
    /// "CANCEL" returns to state 108 and removes the ranking rows; Init builds them again the next
    /// time the list opens.
    /// </summary>
    public virtual void GUI_MeineGames_Umsatz(string button)
    {
        if (button == "CANCEL")
        {
            mS_.menuState = 108;
            this.RemoveAllChilds(this.GUI_MeineGames_Umsatz_Objects[0]);
        }
    }
}
