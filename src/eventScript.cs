/*
 * Runs a calendar of one-time game events. Each call of Events() walks a fixed list of entries,
 * and an entry fires once its (year, month) has been reached: it unlocks a feature, genre, console
 * research item, copy-protection type or engine, or it adds or retires a platform. CheckYear
 * compares the entry's date with the current date in mainScript and leaves correctDate, bufJahr
 * and bufMonat for the Add method called straight after it. CheckEventNew or CheckEvent then sets
 * the entry's flag in eventShown, so the entry does not fire again while that flag stays set.
 * Items whose date has already passed are created silently, with catch-up adjustments. Items dated
 * exactly on the current month are also logged and announced. Platform retirements run as a
 * coroutine one frame later, and GUI_Event copies the event text and picture into the event
 * window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// Start looks up mainScript, buildRoomScript, textScript, logicScript and interfaceScript on this
/// same GameObject, so they must all sit next to this component.
/// </summary>
[Serializable]
public class eventScript : MonoBehaviour
{
    /// <summary>
    /// Shared game state read and written throughout: the current date (jahr, monat, woche),
    /// menuState, the message switches, the prefab lists and the exists/research arrays that the
    /// Add methods set.
    /// </summary>
    private mainScript mS_;

    private buildRoomScript brS_;

    /// <summary>
    /// Source of every display string. Its arrays are indexed by the numbers the Add methods
    /// receive, e.g. tS_.features[i] for AddForschung(i) and tS_.genres[i] for AddGenre(i).
    /// </summary>
    private textScript tS_;

    /// <summary>
    /// Receives history lines through AddHistory and provides scriptPlatforms. AddPlatform and
    /// RemovePlatform walk scriptPlatforms after calling CreateArrays to refresh market shares.
    /// </summary>
    private logicScript lS_;

    /// <summary>
    /// Posts the notifications for entries whose date matches the current year and month exactly.
    /// </summary>
    private interfaceScript ifS_;

    /// <summary>
    /// Holds one flag per event slot, set once the slot has fired. Slots are positional: the n-th
    /// entry in Events() owns index n. The number of entries must therefore stay below 500, or the
    /// array index throws. Inserting an entry anywhere except at the end moves every later entry
    /// onto a flag that may already be set.
    /// </summary>
    [HideInInspector]
    public bool[] eventShown = new bool[500];

    /// <summary>
    /// Is true only when the most recent CheckYear matched the current year and month exactly. The
    /// Add methods read it to choose between announcing an item and back-filling it silently. Every
    /// CheckYear call resets it, so it only has meaning straight after one.
    /// </summary>
    private bool correctDate;

    /// <summary>
    /// Holds the event year stored by the last CheckYear call that found its slot unshown and no
    /// menu open. That includes calls whose date is still in the future. The Add methods copy it
    /// into new objects or use it to count elapsed years.
    /// </summary>
    private int bufJahr;

    /// <summary>
    /// Holds the event month, stored next to bufJahr under the same rules.
    /// </summary>
    private int bufMonat;

    /// <summary>
    /// Set from the matching message switch in mainScript before the research, copy-protection,
    /// engine and platform blocks of Events(), and cleared again when Events() ends.
    /// </summary>
    public bool dontShow;

    /// <summary>
    /// Element 0 must carry a UI Text and element 1 an Image. GUI_Event writes mainScript's event
    /// string and picture into them.
    /// </summary>
    public GameObject[] GUI_Event_Objects;

    /// <summary>
    /// Holds the last text produced by ReplaceText. The platform entries call ReplaceText inside
    /// the CheckEvent argument, so this field holds the filled-in message of the entry that just
    /// fired when AddPlatform reads it or RemovePlatform snapshots it for the history log.
    /// </summary>
    public string mBuffer = string.Empty;

    /// <summary>
    /// Caches the sibling components once. GetComponent returns null for any component missing from
    /// this GameObject, and every later method dereferences these fields, so Events() must not run
    /// before Start has.
    /// </summary>
    public void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        brS_ = (buildRoomScript)GetComponent(typeof(buildRoomScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
        lS_ = (logicScript)GetComponent(typeof(logicScript));
        ifS_ = (interfaceScript)GetComponent(typeof(interfaceScript));
    }

    /// <summary>
    /// Returns true when the slot has not fired, no menu is open (menuState 0) and the current date
    /// is at or after (jahr, monat). For an event at year 2, month 7: current 2/7 returns true with
    /// correctDate true; 2/9 or 3/1 returns true with correctDate false; 2/5 returns false. The
    /// slot is not marked here, so the entry is retried on each call until its date arrives. A
    /// negative year, as some platform entries use, is below any current year from 1 up, so it
    /// counts as already past.
    /// </summary>
    public bool CheckYear(int slot, int jahr, int monat)
    {
        // Cleared first, so a skipped or not-yet-due entry never passes a stale true from an
        // earlier entry on to the next Add call.
        correctDate = false;
        if (!eventShown[slot] && mS_.menuState == 0)
        {
            // Stored before the date comparison, so these fields also change on calls that return
            // false. Only the values left by a call that returns true are used by an Add method.
            bufJahr = jahr;
            bufMonat = monat;
            // Exact match: this is the only path that marks the item as new this month, which
            // makes the Add methods log and announce it.
            if (mS_.jahr == jahr && mS_.monat == monat)
            {
                correctDate = true;
                return true;
            }
            // Same year, later month: the date has passed, so the item is created without an
            // announcement.
            if (mS_.jahr == jahr && mS_.monat > monat)
            {
                return true;
            }
            // Any later year counts as passed whatever the month, e.g. event 2/11 and current date
            // 3/1.
            if (mS_.jahr > jahr)
            {
                return true;
            }
        }
        // Also reached when the slot has already fired or a menu is open. In that case bufJahr and
        // bufMonat keep their previous values.
        return false;
    }

    /// <summary>
    /// Marks the slot as fired and returns true when the slot is unshown and no menu is open. The
    /// result does not depend on text. What matters is that the platform entries build the argument
    /// with ReplaceText, and because that call sits behind &amp;&amp;, it runs only after CheckYear
    /// has passed. This leaves the entry's message in mBuffer for AddPlatform and RemovePlatform.
    /// </summary>
    public bool CheckEvent(int slot, string text)
    {
        if (!eventShown[slot] && mS_.menuState == 0)
        {
            // Setting the flag before the caller runs its action means the entry counts as fired
            // even if the action then finds the item already present and returns early.
            eventShown[slot] = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Performs the same test and marking as CheckEvent, without the text argument. It is evaluated
    /// only after CheckYear returned true, so a slot is flagged only once its date has been
    /// reached. From then on the entry is skipped, even if its Add call found the item already
    /// there.
    /// </summary>
    public bool CheckEventNew(int slot)
    {
        if (!eventShown[slot] && mS_.menuState == 0)
        {
            eventShown[slot] = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Fills the &lt;firma&gt; and &lt;platform&gt; placeholders in text. A placeholder whose value
    /// is empty is left unchanged in the result. Example: firma "X", platform "" and text
    /// "&lt;firma&gt; &lt;platform&gt;" give "X &lt;platform&gt;". A null firma or platform throws
    /// on .Length.
    /// </summary>
    public string ReplaceText(string firma, string platform, string text)
    {
        string value = text;
        if (firma.Length > 0)
        {
            // string.Replace swaps every occurrence, so a template may use each placeholder more
            // than once.
            value = value.Replace("<firma>", firma);
        }
        if (platform.Length > 0)
        {
            value = value.Replace("<platform>", platform);
        }
        // Stored as well as returned, because CheckEvent ignores the string and the platform code
        // later reads it from here.
        mBuffer = value;
        return value;
    }

    /// <summary>
    /// Walks every scheduled entry in a fixed order, using a running slot counter as the key into
    /// eventShown. Each entry is CheckYear &amp;&amp; CheckEventNew or CheckEvent, followed by an
    /// Add call or a RemovePlatform coroutine. An entry therefore fires at most once, and only in a
    /// pass where no menu is open. Several entries can fire in one pass, e.g. after a load far into
    /// the game. Each still sees its own correctDate and bufJahr/bufMonat, because its check runs
    /// directly before its action.
    /// </summary>
    public void Events()
    {
        // Cleared at the start of every pass. GUI_Event later copies whatever mainScript then
        // holds into the event window.
        mS_.eventString = string.Empty;
        mS_.eventPic = null;
        // Slot numbers come from position only, and the dates in the list are not sorted. Slot 0
        // is year 1 month 8, slot 1 is year 2 month 7 and slot 2 is year 2 month 2, so slot order
        // and date order differ.
        int slot = 0;
        dontShow = false;
        // This research switch also covers the genre and console-research entries that follow, up
        // to the copy-protection block.
        if (mS_.researchMessages)
        {
            dontShow = true;
        }
        // The argument to AddForschung chooses the feature index; it matches the slot number here
        // only by chance for the first twenty entries.
        if (CheckYear(slot, 1, 8) && CheckEventNew(slot))
        {
            AddForschung(0);
        }
        slot++;
        if (CheckYear(slot, 2, 7) && CheckEventNew(slot))
        {
            AddForschung(1);
        }
        slot++;
        if (CheckYear(slot, 2, 2) && CheckEventNew(slot))
        {
            AddForschung(2);
        }
        slot++;
        if (CheckYear(slot, 2, 8) && CheckEventNew(slot))
        {
            AddForschung(3);
        }
        slot++;
        if (CheckYear(slot, 3, 1) && CheckEventNew(slot))
        {
            AddForschung(4);
        }
        slot++;
        if (CheckYear(slot, 4, 2) && CheckEventNew(slot))
        {
            AddForschung(5);
        }
        slot++;
        if (CheckYear(slot, 5, 7) && CheckEventNew(slot))
        {
            AddForschung(6);
        }
        slot++;
        if (CheckYear(slot, 6, 6) && CheckEventNew(slot))
        {
            AddForschung(7);
        }
        slot++;
        if (CheckYear(slot, 7, 8) && CheckEventNew(slot))
        {
            AddForschung(8);
        }
        slot++;
        if (CheckYear(slot, 8, 4) && CheckEventNew(slot))
        {
            AddForschung(9);
        }
        slot++;
        if (CheckYear(slot, 10, 5) && CheckEventNew(slot))
        {
            AddForschung(10);
        }
        slot++;
        if (CheckYear(slot, 11, 4) && CheckEventNew(slot))
        {
            AddForschung(11);
        }
        slot++;
        if (CheckYear(slot, 12, 6) && CheckEventNew(slot))
        {
            AddForschung(12);
        }
        slot++;
        if (CheckYear(slot, 13, 4) && CheckEventNew(slot))
        {
            AddForschung(13);
        }
        slot++;
        if (CheckYear(slot, 15, 2) && CheckEventNew(slot))
        {
            AddForschung(14);
        }
        slot++;
        if (CheckYear(slot, 18, 7) && CheckEventNew(slot))
        {
            AddForschung(15);
        }
        slot++;
        if (CheckYear(slot, 20, 2) && CheckEventNew(slot))
        {
            AddForschung(16);
        }
        slot++;
        if (CheckYear(slot, 22, 5) && CheckEventNew(slot))
        {
            AddForschung(17);
        }
        slot++;
        if (CheckYear(slot, 27, 9) && CheckEventNew(slot))
        {
            AddForschung(18);
        }
        slot++;
        if (CheckYear(slot, 30, 1) && CheckEventNew(slot))
        {
            AddForschung(19);
        }
        slot++;
        // From here the feature indices jump to 41 and later fall back to 21, while the slot keeps
        // counting by one. The two numbers drift apart and must not be confused when editing.
        if (CheckYear(slot, 31, 2) && CheckEventNew(slot))
        {
            AddForschung(41);
        }
        slot++;
        if (CheckYear(slot, 36, 3) && CheckEventNew(slot))
        {
            AddForschung(42);
        }
        slot++;
        if (CheckYear(slot, 32, 4) && CheckEventNew(slot))
        {
            AddForschung(43);
        }
        slot++;
        if (CheckYear(slot, 33, 5) && CheckEventNew(slot))
        {
            AddForschung(44);
        }
        slot++;
        if (CheckYear(slot, 30, 5) && CheckEventNew(slot))
        {
            AddForschung(45);
        }
        slot++;
        if (CheckYear(slot, 29, 6) && CheckEventNew(slot))
        {
            AddForschung(46);
        }
        slot++;
        if (CheckYear(slot, 38, 7) && CheckEventNew(slot))
        {
            AddForschung(47);
        }
        slot++;
        if (CheckYear(slot, 26, 7) && CheckEventNew(slot))
        {
            AddForschung(48);
        }
        slot++;
        if (CheckYear(slot, 21, 7) && CheckEventNew(slot))
        {
            AddForschung(49);
        }
        slot++;
        if (CheckYear(slot, 28, 7) && CheckEventNew(slot))
        {
            AddForschung(50);
        }
        slot++;
        if (CheckYear(slot, 25, 7) && CheckEventNew(slot))
        {
            AddForschung(51);
        }
        slot++;
        if (CheckYear(slot, 40, 7) && CheckEventNew(slot))
        {
            AddForschung(52);
        }
        slot++;
        if (CheckYear(slot, 1, 3) && CheckEventNew(slot))
        {
            AddForschung(21);
        }
        slot++;
        if (CheckYear(slot, 4, 3) && CheckEventNew(slot))
        {
            AddForschung(22);
        }
        slot++;
        // Entries with the same date, such as this one and feature 7 above, both fire in the same
        // pass. On an exact match each gets its own history line and notification.
        if (CheckYear(slot, 6, 6) && CheckEventNew(slot))
        {
            AddForschung(23);
        }
        slot++;
        if (CheckYear(slot, 10, 4) && CheckEventNew(slot))
        {
            AddForschung(24);
        }
        slot++;
        if (CheckYear(slot, 15, 2) && CheckEventNew(slot))
        {
            AddForschung(25);
        }
        slot++;
        if (CheckYear(slot, 17, 8) && CheckEventNew(slot))
        {
            AddForschung(26);
        }
        slot++;
        if (CheckYear(slot, 19, 4) && CheckEventNew(slot))
        {
            AddForschung(27);
        }
        slot++;
        if (CheckYear(slot, 21, 2) && CheckEventNew(slot))
        {
            AddForschung(28);
        }
        slot++;
        if (CheckYear(slot, 26, 6) && CheckEventNew(slot))
        {
            AddForschung(29);
        }
        slot++;
        if (CheckYear(slot, 1, 10) && CheckEventNew(slot))
        {
            AddForschung(31);
        }
        slot++;
        if (CheckYear(slot, 7, 3) && CheckEventNew(slot))
        {
            AddForschung(32);
        }
        slot++;
        if (CheckYear(slot, 8, 7) && CheckEventNew(slot))
        {
            AddForschung(33);
        }
        slot++;
        if (CheckYear(slot, 10, 9) && CheckEventNew(slot))
        {
            AddForschung(34);
        }
        slot++;
        if (CheckYear(slot, 10, 10) && CheckEventNew(slot))
        {
            AddForschung(35);
        }
        slot++;
        if (CheckYear(slot, 13, 3) && CheckEventNew(slot))
        {
            AddForschung(36);
        }
        slot++;
        if (CheckYear(slot, 15, 9) && CheckEventNew(slot))
        {
            AddForschung(37);
        }
        slot++;
        if (CheckYear(slot, 20, 5) && CheckEventNew(slot))
        {
            AddForschung(38);
        }
        slot++;
        if (CheckYear(slot, 25, 10) && CheckEventNew(slot))
        {
            AddForschung(39);
        }
        slot++;
        if (CheckYear(slot, 27, 11) && CheckEventNew(slot))
        {
            AddForschung(40);
        }
        slot++;
        // Genre unlocks start here. AddGenre only flags and announces the genre and has no
        // separate late-date handling.
        if (CheckYear(slot, 1, 9) && CheckEventNew(slot))
        {
            AddGenre(3);
        }
        slot++;
        if (CheckYear(slot, 1, 4) && CheckEventNew(slot))
        {
            AddGenre(4);
        }
        slot++;
        if (CheckYear(slot, 1, 11) && CheckEventNew(slot))
        {
            AddGenre(5);
        }
        slot++;
        if (CheckYear(slot, 2, 10) && CheckEventNew(slot))
        {
            AddGenre(6);
        }
        slot++;
        if (CheckYear(slot, 2, 9) && CheckEventNew(slot))
        {
            AddGenre(7);
        }
        slot++;
        if (CheckYear(slot, 3, 4) && CheckEventNew(slot))
        {
            AddGenre(8);
        }
        slot++;
        if (CheckYear(slot, 3, 8) && CheckEventNew(slot))
        {
            AddGenre(9);
        }
        slot++;
        if (CheckYear(slot, 2, 1) && CheckEventNew(slot))
        {
            AddGenre(10);
        }
        slot++;
        if (CheckYear(slot, 4, 9) && CheckEventNew(slot))
        {
            AddGenre(11);
        }
        slot++;
        if (CheckYear(slot, 10, 5) && CheckEventNew(slot))
        {
            AddGenre(12);
        }
        slot++;
        if (CheckYear(slot, 10, 11) && CheckEventNew(slot))
        {
            AddGenre(13);
        }
        slot++;
        if (CheckYear(slot, 11, 9) && CheckEventNew(slot))
        {
            AddGenre(14);
        }
        slot++;
        if (CheckYear(slot, 12, 4) && CheckEventNew(slot))
        {
            AddGenre(15);
        }
        slot++;
        // Console research entries. The indices again do not follow slot order (41 and 42 come
        // after 8, then 9 onward), so each call names its item explicitly.
        if (CheckYear(slot, 1, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(0);
        }
        slot++;
        if (CheckYear(slot, 5, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(1);
        }
        slot++;
        if (CheckYear(slot, 8, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(2);
        }
        slot++;
        if (CheckYear(slot, 11, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(3);
        }
        slot++;
        if (CheckYear(slot, 14, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(4);
        }
        slot++;
        if (CheckYear(slot, 20, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(5);
        }
        slot++;
        if (CheckYear(slot, 26, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(6);
        }
        slot++;
        if (CheckYear(slot, 33, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(7);
        }
        slot++;
        if (CheckYear(slot, 38, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(8);
        }
        slot++;
        if (CheckYear(slot, 40, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(41);
        }
        slot++;
        if (CheckYear(slot, 42, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(42);
        }
        slot++;
        if (CheckYear(slot, 1, 5) && CheckEventNew(slot))
        {
            AddKonsolenForschung(9);
        }
        slot++;
        if (CheckYear(slot, 4, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(10);
        }
        slot++;
        if (CheckYear(slot, 7, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(11);
        }
        slot++;
        if (CheckYear(slot, 13, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(12);
        }
        slot++;
        if (CheckYear(slot, 19, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(13);
        }
        slot++;
        if (CheckYear(slot, 28, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(14);
        }
        slot++;
        if (CheckYear(slot, 34, 4) && CheckEventNew(slot))
        {
            AddKonsolenForschung(40);
        }
        slot++;
        if (CheckYear(slot, 1, 6) && CheckEventNew(slot))
        {
            AddKonsolenForschung(15);
        }
        slot++;
        if (CheckYear(slot, 5, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(16);
        }
        slot++;
        if (CheckYear(slot, 11, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(17);
        }
        slot++;
        if (CheckYear(slot, 18, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(18);
        }
        slot++;
        if (CheckYear(slot, 25, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(19);
        }
        slot++;
        if (CheckYear(slot, 39, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(20);
        }
        slot++;
        if (CheckYear(slot, 41, 2) && CheckEventNew(slot))
        {
            AddKonsolenForschung(43);
        }
        slot++;
        if (CheckYear(slot, 1, 7) && CheckEventNew(slot))
        {
            AddKonsolenForschung(21);
        }
        slot++;
        if (CheckYear(slot, 4, 7) && CheckEventNew(slot))
        {
            AddKonsolenForschung(22);
        }
        slot++;
        if (CheckYear(slot, 9, 7) && CheckEventNew(slot))
        {
            AddKonsolenForschung(23);
        }
        slot++;
        if (CheckYear(slot, 15, 7) && CheckEventNew(slot))
        {
            AddKonsolenForschung(24);
        }
        slot++;
        if (CheckYear(slot, 25, 7) && CheckEventNew(slot))
        {
            AddKonsolenForschung(25);
        }
        slot++;
        if (CheckYear(slot, 1, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(26);
        }
        slot++;
        if (CheckYear(slot, 4, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(27);
        }
        slot++;
        if (CheckYear(slot, 7, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(28);
        }
        slot++;
        if (CheckYear(slot, 9, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(29);
        }
        slot++;
        if (CheckYear(slot, 12, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(30);
        }
        slot++;
        if (CheckYear(slot, 17, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(31);
        }
        slot++;
        if (CheckYear(slot, 20, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(32);
        }
        slot++;
        if (CheckYear(slot, 22, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(33);
        }
        slot++;
        if (CheckYear(slot, 24, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(34);
        }
        slot++;
        if (CheckYear(slot, 27, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(35);
        }
        slot++;
        if (CheckYear(slot, 31, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(36);
        }
        slot++;
        if (CheckYear(slot, 35, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(37);
        }
        slot++;
        if (CheckYear(slot, 38, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(38);
        }
        slot++;
        if (CheckYear(slot, 41, 3) && CheckEventNew(slot))
        {
            AddKonsolenForschung(39);
        }
        slot++;
        if (CheckYear(slot, 2, 8) && CheckEventNew(slot))
        {
            AddKonsolenForschung(44);
        }
        slot++;
        if (CheckYear(slot, 4, 9) && CheckEventNew(slot))
        {
            AddKonsolenForschung(45);
        }
        slot++;
        if (CheckYear(slot, 10, 9) && CheckEventNew(slot))
        {
            AddKonsolenForschung(46);
        }
        slot++;
        if (CheckYear(slot, 16, 9) && CheckEventNew(slot))
        {
            AddKonsolenForschung(47);
        }
        slot++;
        if (CheckYear(slot, 26, 9) && CheckEventNew(slot))
        {
            AddKonsolenForschung(48);
        }
        slot++;
        if (CheckYear(slot, 2, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(49);
        }
        slot++;
        if (CheckYear(slot, 6, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(50);
        }
        slot++;
        if (CheckYear(slot, 12, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(51);
        }
        slot++;
        if (CheckYear(slot, 19, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(52);
        }
        slot++;
        if (CheckYear(slot, 26, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(53);
        }
        slot++;
        if (CheckYear(slot, 35, 10) && CheckEventNew(slot))
        {
            AddKonsolenForschung(54);
        }
        slot++;
        if (CheckYear(slot, 2, 11) && CheckEventNew(slot))
        {
            AddKonsolenForschung(55);
        }
        slot++;
        if (CheckYear(slot, 8, 11) && CheckEventNew(slot))
        {
            AddKonsolenForschung(56);
        }
        slot++;
        if (CheckYear(slot, 14, 11) && CheckEventNew(slot))
        {
            AddKonsolenForschung(57);
        }
        slot++;
        if (CheckYear(slot, 20, 11) && CheckEventNew(slot))
        {
            AddKonsolenForschung(58);
        }
        slot++;
        // Overwrites the research value with the copy-protection switch rather than combining the
        // two.
        dontShow = false;
        if (mS_.copyprotectMessages)
        {
            dontShow = true;
        }
        // AddKopierschutz is called here with 1 to 19 only, so index 0 of the copy-protection
        // arrays is never set by this list.
        if (CheckYear(slot, 2, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(1);
        }
        slot++;
        if (CheckYear(slot, 4, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(2);
        }
        slot++;
        if (CheckYear(slot, 6, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(3);
        }
        slot++;
        if (CheckYear(slot, 8, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(4);
        }
        slot++;
        if (CheckYear(slot, 10, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(5);
        }
        slot++;
        if (CheckYear(slot, 12, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(6);
        }
        slot++;
        if (CheckYear(slot, 14, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(7);
        }
        slot++;
        if (CheckYear(slot, 16, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(8);
        }
        slot++;
        if (CheckYear(slot, 18, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(9);
        }
        slot++;
        if (CheckYear(slot, 20, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(10);
        }
        slot++;
        if (CheckYear(slot, 22, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(11);
        }
        slot++;
        if (CheckYear(slot, 24, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(12);
        }
        slot++;
        if (CheckYear(slot, 26, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(13);
        }
        slot++;
        if (CheckYear(slot, 28, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(14);
        }
        slot++;
        if (CheckYear(slot, 30, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(15);
        }
        slot++;
        if (CheckYear(slot, 32, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(16);
        }
        slot++;
        if (CheckYear(slot, 34, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(17);
        }
        slot++;
        if (CheckYear(slot, 36, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(18);
        }
        slot++;
        if (CheckYear(slot, 38, 11) && CheckEventNew(slot))
        {
            AddKopierschutz(19);
        }
        slot++;
        // Engine entries take their switch from engineMessages.
        dontShow = false;
        if (mS_.engineMessages)
        {
            dontShow = true;
        }
        // AddEngine receives a prefabsEngines index. Duplicate detection uses the prefab's
        // engineScript ID instead, so the two numbers need not agree.
        if (CheckYear(slot, 1, 6) && CheckEventNew(slot))
        {
            AddEngine(0);
        }
        slot++;
        if (CheckYear(slot, 2, 6) && CheckEventNew(slot))
        {
            AddEngine(1);
        }
        slot++;
        if (CheckYear(slot, 3, 6) && CheckEventNew(slot))
        {
            AddEngine(2);
        }
        slot++;
        if (CheckYear(slot, 4, 6) && CheckEventNew(slot))
        {
            AddEngine(3);
        }
        slot++;
        if (CheckYear(slot, 5, 8) && CheckEventNew(slot))
        {
            AddEngine(4);
        }
        slot++;
        if (CheckYear(slot, 6, 6) && CheckEventNew(slot))
        {
            AddEngine(5);
        }
        slot++;
        if (CheckYear(slot, 7, 6) && CheckEventNew(slot))
        {
            AddEngine(6);
        }
        slot++;
        if (CheckYear(slot, 8, 6) && CheckEventNew(slot))
        {
            AddEngine(7);
        }
        slot++;
        if (CheckYear(slot, 9, 6) && CheckEventNew(slot))
        {
            AddEngine(8);
        }
        slot++;
        if (CheckYear(slot, 10, 6) && CheckEventNew(slot))
        {
            AddEngine(9);
        }
        slot++;
        if (CheckYear(slot, 11, 6) && CheckEventNew(slot))
        {
            AddEngine(10);
        }
        slot++;
        if (CheckYear(slot, 12, 6) && CheckEventNew(slot))
        {
            AddEngine(11);
        }
        slot++;
        if (CheckYear(slot, 13, 3) && CheckEventNew(slot))
        {
            AddEngine(12);
        }
        slot++;
        if (CheckYear(slot, 14, 6) && CheckEventNew(slot))
        {
            AddEngine(13);
        }
        slot++;
        if (CheckYear(slot, 15, 6) && CheckEventNew(slot))
        {
            AddEngine(14);
        }
        slot++;
        if (CheckYear(slot, 16, 6) && CheckEventNew(slot))
        {
            AddEngine(15);
        }
        slot++;
        if (CheckYear(slot, 20, 6) && CheckEventNew(slot))
        {
            AddEngine(19);
        }
        slot++;
        if (CheckYear(slot, 22, 4) && CheckEventNew(slot))
        {
            AddEngine(21);
        }
        slot++;
        if (CheckYear(slot, 23, 6) && CheckEventNew(slot))
        {
            AddEngine(22);
        }
        slot++;
        if (CheckYear(slot, 25, 8) && CheckEventNew(slot))
        {
            AddEngine(23);
        }
        slot++;
        if (CheckYear(slot, 26, 6) && CheckEventNew(slot))
        {
            AddEngine(25);
        }
        slot++;
        if (CheckYear(slot, 28, 6) && CheckEventNew(slot))
        {
            AddEngine(27);
        }
        slot++;
        if (CheckYear(slot, 32, 6) && CheckEventNew(slot))
        {
            AddEngine(28);
        }
        slot++;
        if (CheckYear(slot, 37, 6) && CheckEventNew(slot))
        {
            AddEngine(29);
        }
        slot++;
        if (CheckYear(slot, 41, 6) && CheckEventNew(slot))
        {
            AddEngine(30);
        }
        slot++;
        // Platform entries take their switch from plattformMessages. From here on each condition
        // calls CheckEvent with a ReplaceText result, because AddPlatform and RemovePlatform take
        // their history text from mBuffer instead of building it.
        dontShow = false;
        if (mS_.plattformMessages)
        {
            dontShow = true;
        }
        // Some entries pass a literal company string and others an element of tS_.publisher. In
        // both cases ReplaceText substitutes only non-empty values.
        if (CheckYear(slot, 1, 1) && CheckEvent(slot, ReplaceText("ITM", tS_.platforms[16], tS_.@event[1])))
        {
            AddPlatform(16);
        }
        slot++;
        // A negative year marks a platform that already exists when a game starts. CheckYear
        // returns true with correctDate false, so the platform is added without a notification,
        // and AddPlatform's bufJahr >= 1 test skips the sales catch-up for it.
        if (CheckYear(slot, -3, 2) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[2], tS_.@event[1])))
        {
            AddPlatform(2);
        }
        slot++;
        if (CheckYear(slot, -1, 7) && CheckEvent(slot, ReplaceText("MBL", tS_.platforms[72], tS_.@event[1])))
        {
            AddPlatform(72);
        }
        slot++;
        if (CheckYear(slot, -3, 5) && CheckEvent(slot, ReplaceText("Bulley", tS_.platforms[75], tS_.@event[1])))
        {
            AddPlatform(75);
        }
        slot++;
        if (CheckYear(slot, -4, 9) && CheckEvent(slot, ReplaceText("Fairtech", tS_.platforms[76], tS_.@event[1])))
        {
            AddPlatform(76);
        }
        slot++;
        if (CheckYear(slot, -2, 8) && CheckEvent(slot, ReplaceText("Syslips", tS_.platforms[79], tS_.@event[1])))
        {
            AddPlatform(79);
        }
        slot++;
        if (CheckYear(slot, -3, 4) && CheckEvent(slot, ReplaceText("Upple", tS_.platforms[80], tS_.@event[1])))
        {
            AddPlatform(80);
        }
        slot++;
        // Retirement entries pass event text 3 and add entries pass event text 1 for the same
        // platforms index. If a pass jumps past both dates, e.g. a game loaded in year 14, the add
        // entry creates this platform at once and this entry retires it one frame later.
        if (CheckYear(slot, 13, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[2], tS_.@event[3])))
        {
            // The string is the platform's GameObject name. In each add/remove pair in this list,
            // its number is the prefabsPlatforms index plus one (index 2 pairs with PLATFORM_3).
            // The coroutine belongs to this component, so deactivating or destroying this
            // GameObject before the next frame stops it.
            StartCoroutine_Auto(RemovePlatform("PLATFORM_3"));
        }
        slot++;
        // Pairs are not always ordered by date in the list. The add for this index is at year 3
        // month 5 and its retirement follows at year 15 month 11.
        if (CheckYear(slot, 3, 5) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[5], tS_.@event[1])))
        {
            AddPlatform(5);
        }
        slot++;
        if (CheckYear(slot, 15, 11) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[5], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_6"));
        }
        slot++;
        if (CheckYear(slot, 6, 4) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[6], tS_.@event[1])))
        {
            AddPlatform(6);
        }
        slot++;
        if (CheckYear(slot, 10, 10) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[6], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_7"));
        }
        slot++;
        if (CheckYear(slot, 8, 5) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[0], tS_.@event[1])))
        {
            AddPlatform(0);
        }
        slot++;
        if (CheckYear(slot, 12, 11) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[0], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_1"));
        }
        slot++;
        if (CheckYear(slot, 6, 5) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[1], tS_.@event[1])))
        {
            AddPlatform(1);
        }
        slot++;
        if (CheckYear(slot, 8, 11) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[1], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_2"));
        }
        slot++;
        if (CheckYear(slot, 3, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[3], tS_.@event[1])))
        {
            AddPlatform(3);
        }
        slot++;
        if (CheckYear(slot, 5, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[3], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_4"));
        }
        slot++;
        if (CheckYear(slot, 5, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[4], tS_.@event[1])))
        {
            AddPlatform(4);
        }
        slot++;
        if (CheckYear(slot, 13, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[4], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_5"));
        }
        slot++;
        if (CheckYear(slot, 19, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[7], tS_.@event[1])))
        {
            AddPlatform(7);
        }
        slot++;
        if (CheckYear(slot, 22, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[7], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_8"));
        }
        slot++;
        if (CheckYear(slot, 10, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[8], tS_.@event[1])))
        {
            AddPlatform(8);
        }
        slot++;
        if (CheckYear(slot, 19, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[8], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_9"));
        }
        slot++;
        if (CheckYear(slot, 22, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[9], tS_.@event[1])))
        {
            AddPlatform(9);
        }
        slot++;
        if (CheckYear(slot, 28, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[9], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_10"));
        }
        slot++;
        if (CheckYear(slot, 14, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[32], tS_.@event[1])))
        {
            AddPlatform(32);
        }
        slot++;
        if (CheckYear(slot, 17, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[32], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_33"));
        }
        slot++;
        if (CheckYear(slot, 11, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[10], tS_.@event[1])))
        {
            AddPlatform(10);
        }
        slot++;
        if (CheckYear(slot, 18, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[10], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_11"));
        }
        slot++;
        if (CheckYear(slot, 6, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[11], tS_.@event[1])))
        {
            AddPlatform(11);
        }
        slot++;
        if (CheckYear(slot, 17, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[11], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_12"));
        }
        slot++;
        if (CheckYear(slot, 9, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[12], tS_.@event[1])))
        {
            AddPlatform(12);
        }
        slot++;
        if (CheckYear(slot, 18, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[12], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_13"));
        }
        slot++;
        if (CheckYear(slot, 17, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[13], tS_.@event[1])))
        {
            AddPlatform(13);
        }
        slot++;
        if (CheckYear(slot, 24, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[13], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_14"));
        }
        slot++;
        if (CheckYear(slot, 4, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[14], tS_.@event[1])))
        {
            AddPlatform(14);
        }
        slot++;
        if (CheckYear(slot, 16, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[14], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_15"));
        }
        slot++;
        if (CheckYear(slot, 25, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[15], tS_.@event[1])))
        {
            AddPlatform(15);
        }
        slot++;
        if (CheckYear(slot, 34, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[15], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_16"));
        }
        slot++;
        if (CheckYear(slot, 15, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[17], tS_.@event[1])))
        {
            AddPlatform(17);
        }
        slot++;
        if (CheckYear(slot, 24, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[17], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_18"));
        }
        slot++;
        if (CheckYear(slot, 21, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[18], tS_.@event[1])))
        {
            AddPlatform(18);
        }
        slot++;
        if (CheckYear(slot, 34, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[18], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_19"));
        }
        slot++;
        if (CheckYear(slot, 27, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[19], tS_.@event[1])))
        {
            AddPlatform(19);
        }
        slot++;
        if (CheckYear(slot, 37, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[19], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_20"));
        }
        slot++;
        if (CheckYear(slot, 34, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[20], tS_.@event[1])))
        {
            AddPlatform(20);
        }
        slot++;
        if (CheckYear(slot, 41, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[20], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_21"));
        }
        slot++;
        // This add has no matching retirement entry in the list, so once created the platform
        // stays on the market.
        if (CheckYear(slot, 40, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[21], tS_.@event[1])))
        {
            AddPlatform(21);
        }
        slot++;
        if (CheckYear(slot, 25, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[22], tS_.@event[1])))
        {
            AddPlatform(22);
        }
        slot++;
        if (CheckYear(slot, 35, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[22], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_23"));
        }
        slot++;
        if (CheckYear(slot, 15, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[23], tS_.@event[1])))
        {
            AddPlatform(23);
        }
        slot++;
        if (CheckYear(slot, 21, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[23], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_24"));
        }
        slot++;
        if (CheckYear(slot, 11, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[24], tS_.@event[1])))
        {
            AddPlatform(24);
        }
        slot++;
        if (CheckYear(slot, 20, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[24], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_25"));
        }
        slot++;
        if (CheckYear(slot, 27, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[25], tS_.@event[1])))
        {
            AddPlatform(25);
        }
        slot++;
        if (CheckYear(slot, 34, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[25], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_26"));
        }
        slot++;
        if (CheckYear(slot, 37, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[33], tS_.@event[1])))
        {
            AddPlatform(33);
        }
        slot++;
        if (CheckYear(slot, 33, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[26], tS_.@event[1])))
        {
            AddPlatform(26);
        }
        slot++;
        if (CheckYear(slot, 40, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[26], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_27"));
        }
        slot++;
        if (CheckYear(slot, 41, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[27], tS_.@event[1])))
        {
            AddPlatform(27);
        }
        slot++;
        if (CheckYear(slot, 22, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[28], tS_.@event[1])))
        {
            AddPlatform(28);
        }
        slot++;
        if (CheckYear(slot, 29, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[28], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_29"));
        }
        slot++;
        if (CheckYear(slot, 26, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[29], tS_.@event[1])))
        {
            AddPlatform(29);
        }
        slot++;
        if (CheckYear(slot, 38, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[29], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_30"));
        }
        slot++;
        if (CheckYear(slot, 40, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[30], tS_.@event[1])))
        {
            AddPlatform(30);
        }
        slot++;
        if (CheckYear(slot, 34, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[31], tS_.@event[1])))
        {
            AddPlatform(31);
        }
        slot++;
        if (CheckYear(slot, 41, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[31], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_32"));
        }
        slot++;
        if (CheckYear(slot, 14, 5) && CheckEvent(slot, ReplaceText("The 4DO Company", tS_.platforms[34], tS_.@event[1])))
        {
            AddPlatform(34);
        }
        slot++;
        if (CheckYear(slot, 24, 11) && CheckEvent(slot, ReplaceText("The 4DO Company", tS_.platforms[34], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_35"));
        }
        slot++;
        if (CheckYear(slot, 3, 6) && CheckEvent(slot, ReplaceText("General C-Eletric", tS_.platforms[35], tS_.@event[1])))
        {
            AddPlatform(35);
        }
        slot++;
        if (CheckYear(slot, 5, 12) && CheckEvent(slot, ReplaceText("General C-Eletric", tS_.platforms[35], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_36"));
        }
        slot++;
        if (CheckYear(slot, 3, 3) && CheckEvent(slot, ReplaceText("Colortech", tS_.platforms[36], tS_.@event[1])))
        {
            AddPlatform(36);
        }
        slot++;
        if (CheckYear(slot, 5, 9) && CheckEvent(slot, ReplaceText("Colortech", tS_.platforms[36], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_37"));
        }
        slot++;
        if (CheckYear(slot, 1, 6) && CheckEvent(slot, ReplaceText("Matal", tS_.platforms[37], tS_.@event[1])))
        {
            AddPlatform(37);
        }
        slot++;
        if (CheckYear(slot, 3, 12) && CheckEvent(slot, ReplaceText("Matal", tS_.platforms[37], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_38"));
        }
        slot++;
        if (CheckYear(slot, 4, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[38], tS_.@event[1])))
        {
            AddPlatform(38);
        }
        slot++;
        if (CheckYear(slot, 6, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[23], tS_.platforms[38], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_39"));
        }
        slot++;
        if (CheckYear(slot, 2, 5) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[39], tS_.@event[1])))
        {
            AddPlatform(39);
        }
        slot++;
        if (CheckYear(slot, 6, 11) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[39], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_40"));
        }
        slot++;
        if (CheckYear(slot, 3, 5) && CheckEvent(slot, ReplaceText("Sintech Research", tS_.platforms[40], tS_.@event[1])))
        {
            AddPlatform(40);
        }
        slot++;
        if (CheckYear(slot, 13, 11) && CheckEvent(slot, ReplaceText("Sintech Research", tS_.platforms[40], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_41"));
        }
        slot++;
        if (CheckYear(slot, 16, 5) && CheckEvent(slot, ReplaceText("Upple", tS_.platforms[41], tS_.@event[1])))
        {
            AddPlatform(41);
        }
        slot++;
        if (CheckYear(slot, 18, 11) && CheckEvent(slot, ReplaceText("Upple", tS_.platforms[41], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_42"));
        }
        slot++;
        if (CheckYear(slot, 8, 4) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[42], tS_.@event[1])))
        {
            AddPlatform(42);
        }
        slot++;
        if (CheckYear(slot, 17, 10) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[42], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_43"));
        }
        slot++;
        if (CheckYear(slot, 10, 5) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[43], tS_.@event[1])))
        {
            AddPlatform(43);
        }
        slot++;
        if (CheckYear(slot, 15, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[43], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_44"));
        }
        slot++;
        if (CheckYear(slot, 34, 5) && CheckEvent(slot, ReplaceText("Oya Corporation", tS_.platforms[44], tS_.@event[1])))
        {
            AddPlatform(44);
        }
        slot++;
        if (CheckYear(slot, 41, 11) && CheckEvent(slot, ReplaceText("Oya Corporation", tS_.platforms[44], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_45"));
        }
        slot++;
        if (CheckYear(slot, 32, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[45], tS_.@event[1])))
        {
            AddPlatform(45);
        }
        slot++;
        if (CheckYear(slot, 40, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[25], tS_.platforms[45], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_46"));
        }
        slot++;
        if (CheckYear(slot, 11, 5) && CheckEvent(slot, ReplaceText("SMK", tS_.platforms[46], tS_.@event[1])))
        {
            AddPlatform(46);
        }
        slot++;
        if (CheckYear(slot, 25, 11) && CheckEvent(slot, ReplaceText("SMK", tS_.platforms[46], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_47"));
        }
        slot++;
        if (CheckYear(slot, 5, 5) && CheckEvent(slot, ReplaceText("Upple", tS_.platforms[47], tS_.@event[1])))
        {
            AddPlatform(47);
        }
        slot++;
        if (CheckYear(slot, 10, 6) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[48], tS_.@event[1])))
        {
            AddPlatform(48);
        }
        slot++;
        if (CheckYear(slot, 17, 12) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[48], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_49"));
        }
        slot++;
        if (CheckYear(slot, 26, 6) && CheckEvent(slot, ReplaceText("Lion Telematics", tS_.platforms[49], tS_.@event[1])))
        {
            AddPlatform(49);
        }
        slot++;
        if (CheckYear(slot, 27, 12) && CheckEvent(slot, ReplaceText("Lion Telematics", tS_.platforms[49], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_50"));
        }
        slot++;
        if (CheckYear(slot, 14, 4) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[50], tS_.@event[1])))
        {
            AddPlatform(50);
        }
        slot++;
        if (CheckYear(slot, 15, 10) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[50], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_51"));
        }
        slot++;
        if (CheckYear(slot, 6, 7) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[51], tS_.@event[1])))
        {
            AddPlatform(51);
        }
        slot++;
        if (CheckYear(slot, 14, 7) && CheckEvent(slot, ReplaceText(tS_.publisher[3], tS_.platforms[51], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_52"));
        }
        slot++;
        if (CheckYear(slot, 5, 6) && CheckEvent(slot, ReplaceText("Amstar", tS_.platforms[52], tS_.@event[1])))
        {
            AddPlatform(52);
        }
        slot++;
        if (CheckYear(slot, 11, 12) && CheckEvent(slot, ReplaceText("Amstar", tS_.platforms[52], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_53"));
        }
        slot++;
        if (CheckYear(slot, 8, 6) && CheckEvent(slot, ReplaceText("Acoon", tS_.platforms[53], tS_.@event[1])))
        {
            AddPlatform(53);
        }
        slot++;
        if (CheckYear(slot, 11, 12) && CheckEvent(slot, ReplaceText("Acoon", tS_.platforms[53], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_54"));
        }
        slot++;
        if (CheckYear(slot, 22, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[54], tS_.@event[1])))
        {
            AddPlatform(54);
        }
        slot++;
        if (CheckYear(slot, 29, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[54], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_55"));
        }
        slot++;
        if (CheckYear(slot, 32, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[55], tS_.@event[1])))
        {
            AddPlatform(55);
        }
        slot++;
        if (CheckYear(slot, 41, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[55], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_56"));
        }
        slot++;
        if (CheckYear(slot, 34, 6) && CheckEvent(slot, ReplaceText("Nvideo", tS_.platforms[56], tS_.@event[1])))
        {
            AddPlatform(56);
        }
        slot++;
        if (CheckYear(slot, 42, 12) && CheckEvent(slot, ReplaceText("Nvideo", tS_.platforms[56], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_57"));
        }
        slot++;
        if (CheckYear(slot, 11, 6) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[57], tS_.@event[1])))
        {
            AddPlatform(57);
        }
        slot++;
        if (CheckYear(slot, 15, 12) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[57], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_58"));
        }
        slot++;
        if (CheckYear(slot, 12, 6) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[58], tS_.@event[1])))
        {
            AddPlatform(58);
        }
        slot++;
        if (CheckYear(slot, 16, 12) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[58], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_59"));
        }
        slot++;
        if (CheckYear(slot, 15, 5) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[59], tS_.@event[1])))
        {
            AddPlatform(59);
        }
        slot++;
        if (CheckYear(slot, 19, 11) && CheckEvent(slot, ReplaceText("MEC", tS_.platforms[59], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_60"));
        }
        slot++;
        if (CheckYear(slot, 19, 5) && CheckEvent(slot, ReplaceText("SMK", tS_.platforms[60], tS_.@event[1])))
        {
            AddPlatform(60);
        }
        slot++;
        if (CheckYear(slot, 22, 11) && CheckEvent(slot, ReplaceText("SMK", tS_.platforms[60], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_61"));
        }
        slot++;
        if (CheckYear(slot, 37, 6) && CheckEvent(slot, ReplaceText("Snake", tS_.platforms[61], tS_.@event[1])))
        {
            AddPlatform(61);
        }
        slot++;
        if (CheckYear(slot, 43, 11) && CheckEvent(slot, ReplaceText("Snake", tS_.platforms[61], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_62"));
        }
        slot++;
        if (CheckYear(slot, 20, 6) && CheckEvent(slot, ReplaceText(tS_.publisher[4], tS_.platforms[62], tS_.@event[1])))
        {
            AddPlatform(62);
        }
        slot++;
        if (CheckYear(slot, 24, 11) && CheckEvent(slot, ReplaceText(tS_.publisher[4], tS_.platforms[62], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_63"));
        }
        slot++;
        if (CheckYear(slot, 24, 6) && CheckEvent(slot, ReplaceText("Mokia", tS_.platforms[63], tS_.@event[1])))
        {
            AddPlatform(63);
        }
        slot++;
        if (CheckYear(slot, 26, 11) && CheckEvent(slot, ReplaceText("Mokia", tS_.platforms[63], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_64"));
        }
        slot++;
        if (CheckYear(slot, 36, 6) && CheckEvent(slot, ReplaceText("Beam", tS_.platforms[64], tS_.@event[1])))
        {
            AddPlatform(64);
        }
        slot++;
        if (CheckYear(slot, 46, 11) && CheckEvent(slot, ReplaceText("Beam", tS_.platforms[64], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_65"));
        }
        slot++;
        if (CheckYear(slot, 19, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[65], tS_.@event[1])))
        {
            AddPlatform(65);
        }
        slot++;
        if (CheckYear(slot, 23, 10) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[65], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_66"));
        }
        slot++;
        if (CheckYear(slot, 41, 4) && CheckEvent(slot, ReplaceText(tS_.publisher[16], tS_.platforms[66], tS_.@event[1])))
        {
            AddPlatform(66);
        }
        slot++;
        if (CheckYear(slot, 12, 4) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[67], tS_.@event[1])))
        {
            AddPlatform(67);
        }
        slot++;
        if (CheckYear(slot, 13, 10) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[67], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_68"));
        }
        slot++;
        if (CheckYear(slot, 42, 4) && CheckEvent(slot, ReplaceText("Commander", tS_.platforms[68], tS_.@event[1])))
        {
            AddPlatform(68);
        }
        slot++;
        if (CheckYear(slot, 37, 9) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[69], tS_.@event[1])))
        {
            AddPlatform(69);
        }
        slot++;
        if (CheckYear(slot, 43, 12) && CheckEvent(slot, ReplaceText(tS_.publisher[18], tS_.platforms[69], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_70"));
        }
        slot++;
        if (CheckYear(slot, 15, 5) && CheckEvent(slot, ReplaceText("Panda", tS_.platforms[70], tS_.@event[1])))
        {
            AddPlatform(70);
        }
        slot++;
        if (CheckYear(slot, 18, 5) && CheckEvent(slot, ReplaceText("Panda", tS_.platforms[70], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_71"));
        }
        slot++;
        if (CheckYear(slot, 37, 2) && CheckEvent(slot, ReplaceText("Fusion", tS_.platforms[71], tS_.@event[1])))
        {
            AddPlatform(71);
        }
        slot++;
        if (CheckYear(slot, 41, 2) && CheckEvent(slot, ReplaceText("Fusion", tS_.platforms[71], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_72"));
        }
        slot++;
        // The add entry for this platform lies far earlier in the list. The retirement runs a
        // frame later in any case, so it also finds a platform created later in the same pass.
        if (CheckYear(slot, 3, 3) && CheckEvent(slot, ReplaceText("MBL", tS_.platforms[72], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_73"));
        }
        slot++;
        if (CheckYear(slot, 13, 2) && CheckEvent(slot, ReplaceText("Wasari", tS_.platforms[73], tS_.@event[1])))
        {
            AddPlatform(73);
        }
        slot++;
        if (CheckYear(slot, 17, 2) && CheckEvent(slot, ReplaceText("Wasari", tS_.platforms[73], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_74"));
        }
        slot++;
        if (CheckYear(slot, 3, 6) && CheckEvent(slot, ReplaceText("Emmason", tS_.platforms[74], tS_.@event[1])))
        {
            AddPlatform(74);
        }
        slot++;
        if (CheckYear(slot, 7, 6) && CheckEvent(slot, ReplaceText("Emmason", tS_.platforms[74], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_75"));
        }
        slot++;
        if (CheckYear(slot, 6, 8) && CheckEvent(slot, ReplaceText("Bulley", tS_.platforms[75], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_76"));
        }
        slot++;
        if (CheckYear(slot, 4, 8) && CheckEvent(slot, ReplaceText("Fairtech", tS_.platforms[76], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_77"));
        }
        slot++;
        if (CheckYear(slot, 4, 7) && CheckEvent(slot, ReplaceText("Kaiso", tS_.platforms[77], tS_.@event[1])))
        {
            AddPlatform(77);
        }
        slot++;
        if (CheckYear(slot, 8, 7) && CheckEvent(slot, ReplaceText("Kaiso", tS_.platforms[77], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_78"));
        }
        slot++;
        if (CheckYear(slot, 11, 10) && CheckEvent(slot, ReplaceText("Bit Tech", tS_.platforms[78], tS_.@event[1])))
        {
            AddPlatform(78);
        }
        slot++;
        if (CheckYear(slot, 15, 10) && CheckEvent(slot, ReplaceText("Bit Tech", tS_.platforms[78], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_79"));
        }
        slot++;
        if (CheckYear(slot, 5, 10) && CheckEvent(slot, ReplaceText("Syslips", tS_.platforms[79], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_80"));
        }
        slot++;
        if (CheckYear(slot, 14, 10) && CheckEvent(slot, ReplaceText("Upple", tS_.platforms[80], tS_.@event[3])))
        {
            StartCoroutine_Auto(RemovePlatform("PLATFORM_81"));
        }
        slot++;
        // Cleared so that dontShow does not keep the platform switch's value outside Events().
        dontShow = false;
    }

    /// <summary>
    /// Creates an engine from prefabsEngines[i] unless a GameObject named ENGINE_ plus the prefab's
    /// engineScript ID already exists, so repeated calls do not duplicate it. Only on an exact date
    /// is the engine logged and announced. The copy is stamped with the scheduled year and month
    /// from bufJahr and bufMonat, not the current date, before SetzeFeaturesFuerFremdEngine is
    /// called on it.
    /// </summary>
    public void AddEngine(int i)
    {
        // The ID is read from the prefab's component, so the lookup works before any instance
        // exists.
        int id = ((engineScript)mS_.prefabsEngines[i].GetComponent(typeof(engineScript))).ID;
        GameObject vorhanden = GameObject.Find("ENGINE_" + id);
        // Unity's bool conversion of a GameObject is false for null, so this returns only when a
        // matching object was found.
        if (vorhanden)
        {
            return;
        }
        // Relies on correctDate still holding the value set by this entry's CheckYear, which is
        // true because Events() calls AddEngine directly after it.
        if (correctDate)
        {
            lS_.AddHistory(GetEngineName(i) + " - " + tS_.@event[205]);
            ifS_.AddNachricht(tS_.text[490], GetEngineName(i), mS_.bmpSprites[19]);
        }
        // The instance is placed at the same far-off position (9999, 9999, 9999) used for
        // platforms, not at the prefab's own position.
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsEngines[i], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
        engineScript engineScript = (engineScript)go.GetComponent(typeof(engineScript));
        // Year and month come from the schedule, so an engine back-filled on a late load carries
        // its original date, not the load date.
        engineScript.jahr = bufJahr;
        engineScript.monat = bufMonat;
        engineScript.SetzeFeaturesFuerFremdEngine();
    }

    /// <summary>
    /// Maps a prefabsEngines index to its display name through the prefab's engineScript ID into
    /// tS_.engines. Returns "-" when the prefab has no engineScript.
    /// </summary>
    public string GetEngineName(int slot)
    {
        engineScript engineScript = (engineScript)mS_.prefabsEngines[slot].GetComponent(typeof(engineScript));
        if (!engineScript)
        {
            return "-";
        }
        return tS_.engines[engineScript.ID];
    }

    /// <summary>
    /// Instantiates prefabsPlatforms[i] without any of AddPlatform's steps: no duplicate check,
    /// dates, messages, history or market-share refresh. Calling it for a platform that already
    /// exists creates a second copy.
    /// </summary>
    public void AddPlatformSpielstart(int i)
    {
        UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[i], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
    }

    /// <summary>
    /// Adds a platform unless one with the prefab's ID already exists. The new platform gets the
    /// scheduled year and month. If that date has passed, its sales are advanced to catch up. Each
    /// call that passes the duplicate check also lowers the quality of the player's own platform,
    /// if there is one, and ends with a market-share recalculation over lS_.scriptPlatforms.
    /// </summary>
    public void AddPlatform(int i)
    {
        // The ID comes from the prefab, and the name built from it must match the name the
        // platform instance carries, or the duplicate check never finds it.
        int id = ((platformScript)mS_.prefabsPlatforms[i].GetComponent(typeof(platformScript))).ID;
        GameObject vorhanden = GameObject.Find("PLATFORM_" + id);
        if (vorhanden)
        {
            return;
        }
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[i], new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
        // Guards the setup against a null Instantiate result. The quality drop and recalculation
        // further down run regardless.
        if (go)
        {
            platformScript platformScript = (platformScript)go.GetComponent(typeof(platformScript));
            // Even on an exact date, no notification is shown in year 1, month 1, week 1. The year
            // 1 month 1 entry at the start of a new game is therefore added silently, yet it is
            // still logged below, because history depends on correctDate alone.
            if (correctDate && (mS_.jahr != 1 || mS_.monat != 1 || mS_.woche != 1))
            {
                ifS_.AddNachrichtSize(tS_.text[491], platformScript.platformName, platformScript.pic_sprite, 64);
            }
            platformScript.jahr = bufJahr;
            platformScript.monat = bufMonat;
            // The week is the current one, while the year and month are the scheduled ones.
            platformScript.woche = mS_.woche;
            // Catch-up runs one UpdateVerkauf(true) per month of whole elapsed years and ignores
            // months. A platform scheduled for 3/5 and added in year 6 gets (6 - 3) * 12 = 36
            // calls, while one added later in its own year gets none. Negative-year platforms are
            // excluded by the bufJahr >= 1 test.
            if (!correctDate && bufJahr >= 1)
            {
                for (int j = 0; j < (mS_.jahr - bufJahr) * 12; j++)
                {
                    platformScript.UpdateVerkauf(true);
                }
            }
        }
        // When the player owns a platform (myPlatform not -1), its quality drops by
        // Random.Range(2, 8). With int bounds the upper bound is exclusive, so the drop is 2 to 7.
        // Back-filled platforms trigger this too, so a late load applies one drop per platform
        // added in that pass.
        if (mS_.myPlatform != -1)
        {
            // The player's platform is found by its GameObject name, built the same way as in the
            // duplicate check above.
            platformScript platformScript2 = (platformScript)GameObject.Find("PLATFORM_" + mS_.myPlatform).GetComponent(typeof(platformScript));
            platformScript2.qualitaet -= UnityEngine.Random.Range(2, 8);
        }
        // mBuffer holds the ReplaceText result from this entry's CheckEvent argument.
        if (correctDate)
        {
            lS_.AddHistory(mBuffer);
        }
        // CreateArrays is called before scriptPlatforms is read. GetMarketshare is then called on
        // each non-null entry, so every platform's share is recomputed, not just the new one.
        lS_.CreateArrays();
        platformScript[] scriptPlatforms = lS_.scriptPlatforms;
        int num = 0;
        for (int length = scriptPlatforms.Length; num < length; num++)
        {
            platformScript platformScript3 = scriptPlatforms[num];
            if (platformScript3)
            {
                platformScript3.GetMarketshare();
            }
        }
    }

    /// <summary>
    /// Retires the platform whose GameObject is named c, one frame after being started. The object
    /// is kept but flagged removed with a market share of zero. Objects tagged Auftragsspiel that
    /// point at its ID are switched to platform 17. Market shares of all platforms are recalculated
    /// afterwards, even when the platform was already flagged removed.
    /// </summary>
    public IEnumerator RemovePlatform(string c)
    {
        // correctDate and mBuffer are copied before yielding, because the rest of Events() runs in
        // the same frame, keeps calling CheckYear and ReplaceText, and overwrites the fields.
        bool cr_ = correctDate;
        string mB_ = mBuffer;
        // Resumes on the next frame, by which time Events() has finished, including any
        // AddPlatform calls made in the same pass.
        yield return null;
        GameObject goP = GameObject.Find(c);
        // If no object has that name, e.g. when the platform was never added, the coroutine ends
        // here without recalculating market shares.
        if (!goP)
        {
            yield break;
        }
        platformScript pS = (platformScript)goP.GetComponent(typeof(platformScript));
        // The removed flag makes retirement happen once. A second call for the same name skips the
        // message and reassignment but still reaches the recalculation below.
        if (pS && !pS.removed)
        {
            // Market share is zeroed here as well as flagged, so the recalculation below starts
            // from zero for this platform.
            pS.removed = true;
            pS.marketshare = 0;
            // Only a retirement dated exactly on the current month is announced and logged; a
            // back-filled one is silent.
            if (cr_)
            {
                ifS_.AddNachrichtSize(tS_.text[492], pS.platformName, pS.pic_sprite, 64);
                lS_.AddHistory(mB_);
            }
            GameObject[] array = null;
            // Returns an empty array when nothing carries the tag, and the loop then does nothing.
            // Every tagged object must have an auftragsspielScript, or the dereference of the cast
            // result throws.
            array = GameObject.FindGameObjectsWithTag("Auftragsspiel");
            int j = 0;
            int num = array.Length;
            while (j < num)
            {
                auftragsspielScript auftragsspielScript = (auftragsspielScript)array[j].GetComponent(typeof(auftragsspielScript));
                if (auftragsspielScript.platform == pS.ID)
                {
                    // Any Auftragsspiel object bound to the retired platform's ID is moved to
                    // platform 17.
                    auftragsspielScript.platform = 17;
                }
                j++;
            }
        }
        // Runs whenever the object was found, whether or not it was already removed.
        lS_.CreateArrays();
        foreach (platformScript platformScript2 in lS_.scriptPlatforms)
        {
            if (platformScript2)
            {
                platformScript2.GetMarketshare();
            }
        }
    }

    /// <summary>
    /// Button handler for the event window. "JA" sets menuState back to 0, which CheckYear and
    /// CheckEvent require before any further entry can fire; any other value only refreshes the
    /// window. In both cases the text and picture are copied from mainScript into
    /// GUI_Event_Objects.
    /// </summary>
    public void GUI_Event(string button)
    {
        switch (button)
        {
            case "JA":
                mS_.menuState = 0;
                break;
        }
        ((Text)GUI_Event_Objects[0].GetComponent(typeof(Text))).text = mS_.eventString;
        ((Image)GUI_Event_Objects[1].GetComponent(typeof(Image))).sprite = mS_.eventPic;
    }

    /// <summary>
    /// Makes copy-protection type i available once, using kopierschutz_exist as a 0/1 flag, and
    /// starts its leistung at 100. On the exact date it is logged and announced. When late,
    /// leistung drops by one per month of whole elapsed years and never goes below 1. Example:
    /// scheduled for year 4 and added in year 10, 72 steps take it from 100 to 28; from year 2 to
    /// year 12, 120 steps stop at 1.
    /// </summary>
    public void AddKopierschutz(int i)
    {
        if (mS_.kopierschutz_exist[i] == 0)
        {
            mS_.kopierschutz_exist[i] = 1;
            // Every newly available type starts at 100, whether announced or back-filled; only the
            // loop below differs.
            mS_.kopierschutz_leistung[i] = 100;
            if (correctDate)
            {
                // The history text index is 128 + i, so the scheduled values 1 to 19 use entries
                // 129 to 147.
                lS_.AddHistory(tS_.kopierschutz[i] + ": " + tS_.@event[128 + i]);
                ifS_.AddNachricht(tS_.text[489], tS_.kopierschutz[i], mS_.bmpSprites[34]);
            }
            // Has no bufJahr >= 1 guard, unlike AddPlatform. If mS_.jahr equals bufJahr, the loop
            // runs zero times and leistung stays at 100.
            if (!correctDate)
            {
                for (int j = 0; j < (mS_.jahr - bufJahr) * 12; j++)
                {
                    if (mS_.kopierschutz_leistung[i] > 1)
                    {
                        mS_.kopierschutz_leistung[i]--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlocks feature i once via forschung_FeaturesExist. On the exact date it is logged and
    /// announced with the feature's sprite. Otherwise no message is posted, and
    /// forschung_Features[i] is set to 1 instead.
    /// </summary>
    public void AddForschung(int i)
    {
        if (!mS_.forschung_FeaturesExist[i])
        {
            mS_.forschung_FeaturesExist[i] = true;
            if (correctDate)
            {
                lS_.AddHistory(tS_.@event[161] + ": " + tS_.features[i]);
                ifS_.AddNachricht(tS_.@event[161], tS_.features[i], mS_.spriteFeatures[i]);
            }
            else
            {
                // Set only on the late path, so an exactly dated feature leaves
                // forschung_Features[i] unchanged.
                mS_.forschung_Features[i] = 1;
            }
        }
    }

    /// <summary>
    /// Marks genre i as existing and announces it on the exact date. There is no late branch, so a
    /// genre whose date has passed is only flagged, with no message or other state change.
    /// </summary>
    public void AddGenre(int i)
    {
        if (!mS_.forschung_GenreExist[i])
        {
            mS_.forschung_GenreExist[i] = true;
            if (correctDate)
            {
                lS_.AddHistory(tS_.@event[148] + ": " + tS_.genres[i]);
                ifS_.AddNachricht(tS_.@event[148], tS_.genres[i], mS_.spriteGenres[i]);
            }
        }
    }

    /// <summary>
    /// Marks console research item i as existing. On the exact date it is logged and announced with
    /// spriteKonsolenForschung[i]. Like AddGenre it has no late branch, so a back-filled item is
    /// only flagged.
    /// </summary>
    public void AddKonsolenForschung(int i)
    {
        if (!mS_.forschung_KonsolenExist[i])
        {
            mS_.forschung_KonsolenExist[i] = true;
            if (correctDate)
            {
                lS_.AddHistory(tS_.@event[206] + ": " + tS_.resKonsole[i]);
                ifS_.AddNachricht(tS_.@event[206], tS_.resKonsole[i], mS_.spriteKonsolenForschung[i]);
            }
        }
    }

    public void Main()
    {
    }
}
