/*
 * Holds one engine's data. On Start it renames its object to ENGINE_ followed by its ID.
 * SetzeFeaturesFuerFremdEngine copies mainScript's existing-feature flags into its own features
 * array.
 */
using UnityEngine;

public class engineScript : MonoBehaviour
{
	public int ID;
	public string engineName;
	public int roomID;
	public int genre;
	public int devKosten;
	public int arbeitspunkteMax;
	public int arbeitspunkte;
	public int preis;
	public int anzahlLizenz;
	public int alteVersionID;
	public long einnahmen;
	public bool imBesitz;
	public bool eigenproduktion;
	public bool fertig;
	public bool showGUI;
	public bool engineVerkaufen;
	public bool engineErsetzen;
	public float lizenzabgaben;
	/// <summary>
	/// Starts empty and gets its length only when SetzeFeaturesFuerFremdEngine runs.
	/// </summary>
	public bool[] features = new bool[0];
	public int jahr;
	public int monat;

	void Start ()
	{
		gameObject.name = "ENGINE_" + ID;
	}

	// Eine Engine der Konkurrenz hat alle Features, die es zu ihrem Erscheinen gibt
	public void SetzeFeaturesFuerFremdEngine()
	{
		mainScript mS_ = GameObject.Find("Main").GetComponent<mainScript>();

		// Sized from anzFeatures (53) and filled element by element, so later changes to
		// mainScript's array do not reach this copy; forschung_FeaturesExist must hold at least
		// anzFeatures entries.
		features = new bool[mS_.anzFeatures];
		for (int i = 0; i < features.Length; i++)
			features[i] = mS_.forschung_FeaturesExist[i];
	}
}
