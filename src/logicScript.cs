/*
 * Keeps the history list and a cached array of platformScripts, which CreateArrays rebuilds from
 * every object tagged Platform.
 */
using UnityEngine;
using System.Collections.Generic;

public class logicScript : MonoBehaviour
{
	// Firmengeschichte, älteste zuerst
	public List<string> history = new List<string>();

	public platformScript[] scriptPlatforms = new platformScript[0];

	public void AddHistory(string text)
	{
		history.Add(text);
	}

	public void CreateArrays()
	{
		// Rebuilt from scratch on every call, so platforms added or destroyed since the last call
		// are reflected.
		GameObject[] platforms = GameObject.FindGameObjectsWithTag("Platform");
		scriptPlatforms = new platformScript[platforms.Length];
		for (int i = 0; i < platforms.Length; i++)
			scriptPlatforms[i] = platforms[i].GetComponent<platformScript>();
	}
}
