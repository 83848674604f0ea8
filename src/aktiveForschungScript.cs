/*
 * Data-only component: its state lives in public fields, and it defines no methods.
 */
using UnityEngine;

public class aktiveForschungScript : MonoBehaviour
{
	public int ID;
	public int roomID;
	public int forschungspunkteMax;
	public int forschungspunkte;
	public int slot;
	public int typ;
	public bool automatic;
}
