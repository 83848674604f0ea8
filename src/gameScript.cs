/*
 * Record kept by saveScript; GetGewinn subtracts kostenGesamt from umsatzGesamt, so 500 and 800
 * give -300.
 */
using UnityEngine;

public class gameScript : MonoBehaviour
{
	public string gameName;
	public int roomID;
	public int npcID=-1;
	public bool veroeffentlicht;
	public bool playerGame;
	public long umsatzGesamt;
	public long kostenGesamt;

	public long GetGewinn()
	{
		return umsatzGesamt - kostenGesamt;
	}
}
