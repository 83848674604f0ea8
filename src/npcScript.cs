/*
 * Holds one company's data; SaveNPCs stores its ints, name, three flags and umsatzbeteiligung for
 * each object tagged NPC.
 */
using UnityEngine;

public class npcScript : MonoBehaviour
{
	public int ID;
	public string npcName;
	public int entwickelteSpiele;
	public int firmenwert;
	public int aktien;
	public int stars;
	public int bmpLogoID;
	public int ceo_topic;
	public int ceo_maingenre;
	public bool closed;
	public bool automatic;
	public bool onlyOwnKonsole;
	public int[] umsatzbeteiligung = new int[0];
}
