/*
 * Data-only component; GameScene registers it as mainScript.prefabs[5], tagged Auftrag.
 */
using UnityEngine;

public class auftragScript : MonoBehaviour
{
	public int ID;
	public int roomID;
	public int auftragspunkteMax;
	public int auftragspunkte;
	public string auftraggeber;
	public int gehalt;
	public int strafe;
	public int typ;
	public bool fertig;
	public int wochen;
	public bool automatic;
}
