/*
 * Data-only component; GameScene registers it as mainScript.prefabs[24], tagged Auftragsspiel.
 */
using UnityEngine;

public class auftragsspielScript : MonoBehaviour
{
	public int ID;
	public string gameName;
	public int gehalt;
	public int publisher;
	public int genre;
	public int size;
	public int bewertung;
	public int typ;
	public int wochen;
	public int platform;
}
