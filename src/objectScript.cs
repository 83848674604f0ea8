/*
 * Holds only an integer typ and defines no behavior.
 */
using UnityEngine;

public class objectScript : MonoBehaviour
{
	public int typ;
}
