/*
 * Keeps the messages in three parallel lists. AddNachricht and AddNachrichtSize append text,
 * sprite and size at the same index, so the lists always stay the same length, unless
 * eventScript.dontShow drops the message.
 */
using UnityEngine;
using System.Collections.Generic;

public class interfaceScript : MonoBehaviour
{
	eventScript eS_;

	// Die Nachrichten, die der Spieler sieht, neueste zuletzt
	public List<string> nachrichten = new List<string>();
	public List<Sprite> nachrichtenBilder = new List<Sprite>();
	public List<int> nachrichtenGroesse = new List<int>();

	void Start ()
	{
		// Set in Start, so a message added before Start would meet a null eS_.
		eS_=GetComponent<eventScript>();
	}

	public void AddNachricht(string titel, string text, Sprite bild)
	{
		AddNachrichtSize(titel, text, bild, 0);
	}

	public void AddNachrichtSize(string titel, string text, Sprite bild, int size)
	{
		// Stummgeschaltete Kategorie (eventScript.dontShow aus den Nachrichten-Einstellungen)
		if (eS_.dontShow)
			return;

		// Title and text are joined with a colon: "A" and "B" give "A: B".
		nachrichten.Add(titel + ": " + text);
		nachrichtenBilder.Add(bild);
		nachrichtenGroesse.Add(size);
	}
}
