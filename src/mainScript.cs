/*
 * Holds the central game state on Main: money, the in-game date, the jb and mb revenue and expense
 * counters, research flags, and the prefab and sprite tables GameScene fills. Update advances the
 * clock by one week per second of frame time. At each month change it zeroes the mb counters (and
 * the jb counters when the year turns), has logicScript rebuild its platform list, runs every
 * platform's sales before any market share, and calls immobilienScript.BerechneMonatskosten. It
 * calls eventScript.Events every frame. AddMoney books an amount into money and both counters at
 * once.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using UnityEngine.UI;

public class mainScript : MonoBehaviour
{
	// Im Inspector gesetzt, damit ein Spielstand schon vor Start geladen werden kann
	public saveScript saveS_;
	/// <summary>
	/// These three, like saveS_, are assigned by GameScene rather than looked up.
	/// </summary>
	public forschungScript forschungS_;
	public bueroScript bueroS_;
	public buildObjectScript boS_;
	/// <summary>
	/// Fetched from the same object in Start, so they are null until Start has run.
	/// </summary>
	textScript tS_;
	eventScript eS_;
	logicScript lS_;
	interfaceScript ifS_;
	immobilienScript immoS_;

	public long money;
	public int schwierigkeit;
	public int menuState;

	// Spielzeit: eine Woche je Sekunde
	public int jahr=1;
	public int monat=1;
	/// <summary>
	/// Four weeks per month, so a year has 48 weeks.
	/// </summary>
	public int woche=1;
	public float wochenTimer;

	// -1: keine eigene Konsole
	public int myPlatform=-1;

	public long jbUmsatzVerkauf, jbUmsatzAbos, jbUmsatzEngines, jbUmsatzAuftrag, jbUmsatzSonstiges, jbUmsatzKonsolen, jbUmsatzTochterfirmen;
	public long jbAusgabenPersonal, jbAusgabenBuero, jbAusgabenEntwicklung, jbAusgabenServer, jbAusgabenProduktion, jbAusgabenForschung, jbAusgabenMarketing, jbAusgabenTraining, jbAusgabenSupport, jbAusgabenSonstiges, jbAusgabenKonsolen;
	public long mbUmsatzVerkauf, mbUmsatzAbos, mbUmsatzEngines, mbUmsatzAuftrag, mbUmsatzSonstiges, mbUmsatzKonsolen, mbUmsatzTochterfirmen;
	public long mbAusgabenPersonal, mbAusgabenBuero, mbAusgabenEntwicklung, mbAusgabenServer, mbAusgabenProduktion, mbAusgabenForschung, mbAusgabenMarketing, mbAusgabenTraining, mbAusgabenSupport, mbAusgabenSonstiges, mbAusgabenKonsolen;

	public Color[] colors;

	public GameObject[] prefabs;
	public GameObject[] prefabsPlatforms;
	public GameObject[] prefabsEngines;
	public GameObject[] prefabsGUI;

	public Sprite[] bmpSprites;
	public Sprite[] spriteFeatures;
	public Sprite[] spriteGenres;
	public Sprite[] spriteKonsolenForschung;

	public string eventString = "";
	public Sprite eventPic;

	// Nachrichten-Einstellungen: true blendet die Nachrichten der Kategorie aus
	public bool researchMessages;
	public bool engineMessages;
	public bool plattformMessages;
	public bool copyprotectMessages;

	/// <summary>
	/// Must stay equal to the lengths of forschung_Features and forschung_FeaturesExist (53), and
	/// to GameScene's spriteFeatures count.
	/// </summary>
	public int anzFeatures=53;
	public int[] forschung_Features = new int[53];
	public bool[] forschung_FeaturesExist = new bool[53];
	public bool[] forschung_GenreExist = new bool[16];
	public bool[] forschung_KonsolenExist = new bool[59];
	public int[] kopierschutz_exist = new int[20];
	public int[] kopierschutz_leistung = new int[20];

	public int mitarbeiterBeschwerde;
	public float mitarbeiterBeschwerdeTimer;
	public int mitarbeiterBeschwerdeID;

	void Start ()
	{
		tS_=GetComponent<textScript>();
		eS_=GetComponent<eventScript>();
		lS_=GetComponent<logicScript>();
		ifS_=GetComponent<interfaceScript>();
		immoS_=GetComponent<immobilienScript>();

		// Spielstand laden (vom Hauptmenü oder nach dem Umzug von immobilienScript.LoadScene gesetzt)
		int slot = PlayerPrefs.GetInt("LoadGame", -1);
		// The pending slot is reset to -1 before loading, so a later scene start does not load it
		// again; LoadBuffer fetches its own references, because saveScript's Start may not have
		// run yet.
		if (slot != -1)
		{
			PlayerPrefs.SetInt("LoadGame", -1);
			saveS_.LoadBuffer(slot);
		}
	}

	void Update ()
	{
		wochenTimer += Time.deltaTime;
		// Subtracting 1 keeps the overshoot: 0.98 plus a 0.05-second frame gives 1.03 and leaves
		// 0.03. At most one week passes per frame, so a 2.5-second frame leaves 1.5 for the next
		// frames.
		if (wochenTimer >= 1f)
		{
			wochenTimer -= 1f;
			woche++;
			// Week 5 becomes week 1 of the next month, and month 13 becomes month 1 of the next
			// year.
			if (woche > 4)
			{
				woche = 1;
				monat++;
				if (monat > 12)
				{
					monat = 1;
					jahr++;
					// The jb counters reset only when the year turns, so they cover twelve months;
					// the mb counters below reset every month.
					jbUmsatzVerkauf = jbUmsatzAbos = jbUmsatzEngines = jbUmsatzAuftrag = jbUmsatzSonstiges = jbUmsatzKonsolen = jbUmsatzTochterfirmen = 0;
					jbAusgabenPersonal = jbAusgabenBuero = jbAusgabenEntwicklung = jbAusgabenServer = jbAusgabenProduktion = jbAusgabenForschung = jbAusgabenMarketing = jbAusgabenTraining = jbAusgabenSupport = jbAusgabenSonstiges = jbAusgabenKonsolen = 0;
				}
				mbUmsatzVerkauf = mbUmsatzAbos = mbUmsatzEngines = mbUmsatzAuftrag = mbUmsatzSonstiges = mbUmsatzKonsolen = mbUmsatzTochterfirmen = 0;
				mbAusgabenPersonal = mbAusgabenBuero = mbAusgabenEntwicklung = mbAusgabenServer = mbAusgabenProduktion = mbAusgabenForschung = mbAusgabenMarketing = mbAusgabenTraining = mbAusgabenSupport = mbAusgabenSonstiges = mbAusgabenKonsolen = 0;

				// Ein Monat Verkauf der Konsolen am Markt, dann die Marktanteile
				lS_.CreateArrays();
				foreach (platformScript pS_ in lS_.scriptPlatforms)
					pS_.UpdateVerkauf(false);
				foreach (platformScript pS_ in lS_.scriptPlatforms)
					pS_.GetMarketshare();

				immoS_.BerechneMonatskosten();
			}
		}

		// Runs every frame, not only when a new week starts.
		eS_.Events();
	}

	/// <summary>
	/// art 3: sonstige Einnahmen, art 5: Bürokosten.
	/// </summary>
	public void AddMoney(int art, long betrag)
	{
		// Any other art value does nothing. AddMoney(5, 2000) lowers money by 2000 and raises
		// jbAusgabenBuero and mbAusgabenBuero by 2000 each.
		switch (art)
		{
			case 3:
				money+=betrag;
				jbUmsatzSonstiges+=betrag;
				mbUmsatzSonstiges+=betrag;
				break;
			case 5:
				money-=betrag;
				jbAusgabenBuero+=betrag;
				mbAusgabenBuero+=betrag;
				break;
		}
	}

	public string GetMoney(long amount)
	{
		// Invariant grouping: 1234567 gives 1,234,567 and -5000 gives -5,000.
		return amount.ToString("N0", CultureInfo.InvariantCulture);
	}

	// Nicht genug Geld
	public void Show_NGG()
	{
		// The title is tS_.text[7] and the text is the current money, such as $ 1,500;
		// AddNachricht drops it when eventScript.dontShow is set.
		ifS_.AddNachricht(tS_.text[7], "$ " + GetMoney(money), bmpSprites[0]);
	}

	/// <summary>
	/// Waits a frame, so rows destroyed before the list was filled are gone, then shows the
	/// "no entries" row (prefabsGUI[0]) in an empty container.
	/// </summary>
	public IEnumerator NoEntry(GameObject container)
	{
		yield return null;

		// Unity's bool check is false for a destroyed container as well as for null, so a
		// container removed during the wait gets nothing.
		if (container && container.transform.childCount == 0)
		{
			// The row is parented without keeping its world position, and its Text is set to
			// tS_.text[8].
			GameObject go = (GameObject)Instantiate(prefabsGUI[0]);
			go.transform.SetParent(container.transform, false);
			go.GetComponent<Text>().text = tS_.text[8];
		}
	}
}
