/*
 * RoomAbreissen destroys this component's whole GameObject; Destroy takes effect at frame end.
 */
using UnityEngine;

public class roomScript : MonoBehaviour
{
	public void RoomAbreissen()
	{
		Destroy(gameObject);
	}
}
