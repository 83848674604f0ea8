using UnityEngine;

[System.Serializable]
public class tvScript : MonoBehaviour {

	// Verschiedene Texturen

	public Texture2D[] bmpTextures;
	public Texture2D bmpRauschen;

	// Objekt Material
	private Material myMaterial;


	// Das Renderer-Objekt vom Komponennten des Spielobjektes
	private Renderer myRenderer;

	// Der Timer für das Rauschen
	public float rauschTimer;

	// Der normale Timer für den Wechsel der Texturen
	public float timer;

	public bool deaktiviert;


	/// <summary>
	/// Uses the second material slot, so the renderer needs at least two materials.
	/// </summary>
	void Start () {
		
		// Material vom Spielobjekts zuordnen
		myMaterial = gameObject.GetComponent<Renderer>().materials[1];
		
		// Renderer vom Spielobjekt zuordnen.
		myRenderer = gameObject.GetComponent<Renderer>();
	}

	/// <summary>
	/// Timer counts down only while the renderer is visible, so picture changes pause off screen;
	/// the noise countdown below still runs, so noise can end while hidden.
	/// </summary>
	void Update () {

		if (deaktiviert == true)
		{
			return;
		}

		if (myRenderer.isVisible)
		{
			// Timer runterzählen lassen
			timer -= Time.deltaTime;
		}

		// Wenn der Timer abgelaufen ist ...
		if (timer < 0) {

			// ... weisen wir dem Timer einen neuen Zufallswert zu
			timer = Random.Range (1.0f, 5.0f);

			// Zufallswert für den Rausch-Timer
			rauschTimer = Random.Range (1.0f, 3.0f);

			// Material-Eigenschaft mainTexxture das Rauschen-Bitmap zuweisen
			myMaterial.mainTexture = bmpRauschen;
		} 
		else
		{
			// Noise phase: runs after the timer resets it to 1–3 s, e.g. 2 s at 0.5 per second
			// scrolls the noise offset by 1.0 in y.
			if(rauschTimer >0)
			{
				ScrollTexture();

				// Rausch Timer runterzählen
				rauschTimer -= Time.deltaTime;

				// Wenn der Rausch-Timer abgelaufen ist
				if (rauschTimer <= 0)
				{
					// Zufallszahl erstellen.
					int randomTexture = Random.Range(0, bmpTextures.Length);

					// MainTexture zuordnen aus texture-Array
					myMaterial.mainTexture = bmpTextures[randomTexture];

					// Reset the scroll offset so the chosen picture is shown unshifted.
					myMaterial.SetTextureOffset("_MainTex", new Vector2(0, 0));
				}
			}
		}
	}

	void ScrollTexture ()
	{
		// Offset der Textur in x und y auslesen
		Vector2 texOffset = myMaterial.mainTextureOffset;

		// Offset der Textur in Y-Richtung verschieben
		texOffset.y += Time.deltaTime * 0.5f;

		// Viewport der Textur zuweisen
		myMaterial.mainTextureOffset = texOffset;
	}
}
