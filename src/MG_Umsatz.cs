/*
 * Holds a gameScript reference and an array of column objects; GameScene's prefab gives four.
 */
using UnityEngine;

public class MG_Umsatz : MonoBehaviour
{
	public gameScript gS_;
	public GameObject[] objects;
}
