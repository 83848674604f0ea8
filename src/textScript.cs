/*
 * Fills nine string tables at Awake, each from a data file of the same name, with each line's
 * leading number as the array index.
 */
using UnityEngine;
using System.IO;

public class textScript : MonoBehaviour
{
	public string[] text;
	public string[] @event;
	public string[] platforms;
	public string[] publisher;
	public string[] engines;
	public string[] features;
	public string[] genres;
	public string[] kopierschutz;
	public string[] resKonsole;

	void Awake ()
	{
		text = Load("text");
		@event = Load("event");
		platforms = Load("platforms");
		publisher = Load("publisher");
		engines = Load("engines");
		features = Load("features");
		genres = Load("genres");
		kopierschutz = Load("kopierschutz");
		resKonsole = Load("resKonsole");
	}

	// data/<name>.txt: je Zeile "Index<Tab>Text"
	string[] Load(string name)
	{
		string[] lines = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "data", name + ".txt"));
		string[] result = new string[0];
		foreach (string line in lines)
		{
			string[] parts = line.Split('\t');
			int i = int.Parse(parts[0]);
			// The array grows to the highest index seen, so lines numbered 0 and 3 give length 4
			// with entries 1 and 2 left null; a repeated index keeps its last text.
			if (i >= result.Length)
				System.Array.Resize(ref result, i + 1);
			result[i] = parts[1];
		}
		return result;
	}
}
