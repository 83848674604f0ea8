/*
 * Holds only the prefab GameScene assigns: an object carrying aktiveForschungScript.
 */
using UnityEngine;

public class forschungScript : MonoBehaviour
{
	public GameObject prefabAktiveForschung;
}
