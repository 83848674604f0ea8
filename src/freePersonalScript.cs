/*
 * Data-only component registered as mainScript.prefabs[19]; it stores salary, skill floats and a
 * Sprite.
 */
using UnityEngine;

public class freePersonalScript : MonoBehaviour
{
	public int ID;
	public string characterName;
	public int quality;
	public int slot;
	public int gehalt;
	public int verlangt;
	public int spezialgenre;
	public int spezialfeature;
	public float gamedesign;
	public float programmierung;
	public float grafik;
	public float sound;
	public float office;
	public float speed;
	public float ausdauer;
	public Sprite fotoSprite;
}
