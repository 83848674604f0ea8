/*
 * Empty component; GameScene adds it to Main and sets nothing on it.
 */
using UnityEngine;

public class buildRoomScript : MonoBehaviour
{
}
