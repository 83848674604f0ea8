using UnityEngine;

// Fotos der Bewerber
public class newPersonalScript : MonoBehaviour
{
	public Sprite[] fotosSprite;
}
