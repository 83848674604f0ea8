using UnityEngine;

public class buildObjectScript : MonoBehaviour
{
	// Preise der Möbel, typ 1 ist Eintrag 0
	public int[] preisObjects;
}
