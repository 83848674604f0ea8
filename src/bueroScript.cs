/*
 * Holds one engineScript reference, selectedEngineScript, and has no logic of its own.
 */
using UnityEngine;

public class bueroScript : MonoBehaviour
{
	public engineScript selectedEngineScript;
}
