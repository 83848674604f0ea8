/*
 * Data-only component; GameScene registers it as mainScript.prefabs[16], tagged
 * Produktionsauftrag.
 */
using UnityEngine;

public class produktionsAuftragScript : MonoBehaviour
{
	public int ID;
	public int roomID;
	public int auftragspunkteMax;
	public int auftragspunkte;
	public string auftraggeber;
	public int gehalt;
	public int strafe;
	public bool fertig;
	public int wochen;
	public bool automatic;
}
