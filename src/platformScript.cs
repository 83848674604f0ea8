using UnityEngine;

public class platformScript : MonoBehaviour
{
	public int ID;
	public string platformName;
	public float marketshare;
	public int jahr;
	public int monat;
	public int woche;
	public int games;
	public int verkauftInsgesamt;
	public int stars;
	public bool removed;
	public bool imBesitz;
	public int verkaufteEinheitenOriginal;
	public bool player;
	public bool complete;
	public int chip;
	public int controller;
	public int medium;
	public int design;
	public int farbe;
	public int devCosts;
	public int devKosten;
	public int punkteMax;
	public int punkte;
	public int roomID;
	public int preis;
	public int produktionsKosten;
	public float qualitaet;
	public bool thirdparty;
	public int bonus;
	public long ausgaben_produktion;
	public long umsatz;
	public int start_qualitaet;
	public bool autoPreis;
	public int speicher;
	public float pointsHardware;
	public int devKitPreis;
	public float marketing;
	public int maxSize;
	public bool isHandheld;

	// Bilder der Konsole (Platzhalter): [0] das Bild der Konsole, bei Spielerkonsolen eines je Design
	public Sprite[] pics;
	public Sprite pic_sprite;

	void Start ()
	{
		gameObject.name = "PLATFORM_" + ID;
	}

	public void SetNewPic()
	{
		pic_sprite = pics[0];
	}

	// Spielerkonsole: das Bild aus Chip, Design und Farbe (Platzhalter: eines je Design)
	public void SetSprite()
	{
		pic_sprite = pics[design % pics.Length];
	}

	// Größtes Spiel: Speicher des Mediums mal Speicherausbau
	public int GetMaxSize()
	{
		return (medium + 1) * speicher;
	}

	/// <summary>
	/// One month of unit sales while the platform is on the market: a 120th of its original
	/// units. nachholen is true for the months AddPlatform replays for a late launch.
	/// </summary>
	public void UpdateVerkauf(bool nachholen)
	{
		if (removed)
			return;

		verkauftInsgesamt += verkaufteEinheitenOriginal / 120;
	}

	/// <summary>
	/// This platform's percentage of the units sold by all platforms on the market.
	/// </summary>
	public void GetMarketshare()
	{
		long summe = 0;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Platform"))
		{
			platformScript pS_ = go.GetComponent<platformScript>();
			if (!pS_.removed)
				summe += pS_.verkauftInsgesamt;
		}

		marketshare = 0;
		if (!removed && summe > 0)
			marketshare = verkauftInsgesamt * 100f / summe;
	}
}
