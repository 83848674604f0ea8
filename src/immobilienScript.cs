/*
 * Handles moving the company to another property. Prices and monthly costs come from per-property
 * arrays scaled by mS_.schwierigkeit. Confirming a purchase passes the price and half the value of
 * all placed objects to mS_.AddMoney, then starts LoadScene. LoadScene clears or detaches the
 * current site's objects, saves to buffer 99 and loads the scene for selectedImmobilie.
 * BerechneMonatskosten maps the active scene back to a property index to book its monthly cost.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;

public class immobilienScript : MonoBehaviour
{
	mainScript mS_;
	textScript tS_;

	Vector2 scroll;
	int buffer_scroll1 = 0;

	/// <summary>
	/// Parallel arrays indexed by property number; selectedImmobilie uses the same index, with -1
	/// meaning nothing is selected.
	/// </summary>
	public Texture2D[] bmpImmobilie;
	public int[] preisImmobilie;
	public int[] monatskostenImmobilie;
	public int selectedImmobilie=-1;

	public GameObject[] GUI_Wirklich_Immobilie_erwerben_Objects;

	// Use this for initialization
	void Start ()
	{
		// Both components must sit on this GameObject, and every other method uses mS_, so none
		// may run before Start.
		mS_=GetComponent<mainScript>();
		tS_=GetComponent<textScript>();
	}

	public void GUI_SelectImmobilie(string button)
	{
	}

	public void RenderImmobilie(int i, int px, int py)
	{
	}

	public int GetImmobilienpreis(int i)
	{
		// The multiplier is schwierigkeit+1: a base price of 10000 at schwierigkeit 2 gives 30000.
		return preisImmobilie[i]*(mS_.schwierigkeit+1);
	}

	public int GetImmobilienMonatskosten(int i)
	{
		return monatskostenImmobilie[i]*(mS_.schwierigkeit+1);
	}	

	public void GUI_Wirklich_Immobilie_erwerben(string button)
	{
		// Computed on every call, including the refresh call, as half of each placed object's
		// price, truncated per object: a price of 999 adds 499.
		int wert=0;
		GameObject[] gemObjects=null;
		gemObjects = GameObject.FindGameObjectsWithTag("Object");

		foreach (GameObject gemObject in gemObjects)
		{
			objectScript oS_ = (objectScript)gemObject.GetComponent("objectScript");
			wert+=(int)((float)mS_.boS_.preisObjects[oS_.typ-1]*0.5f);
		}

		switch (button)
		{
			case "NEIN":
				mS_.menuState=55;
				selectedImmobilie=-1;
				break;
			case "JA":

				// If the scaled price is not affordable, only Show_NGG runs; the selection and
				// menu state stay as they are.
				if (mS_.money >= GetImmobilienpreis(selectedImmobilie))
				{
					mS_.AddMoney(5,GetImmobilienpreis(selectedImmobilie));
					mS_.AddMoney(3,wert);
					mS_.menuState=0;
					StartCoroutine(LoadScene());
				}
				else
				{
					mS_.Show_NGG();
				}

				break;
		}

		// An empty button string is a refresh call that just writes wert into the first UI object.
		if (button.Length==0)
		{
			GUI_Wirklich_Immobilie_erwerben_Objects[0].GetComponent<UnityEngine.UI.Text>().text="$ " + mS_.GetMoney(wert);
		}
	}

	public IEnumerator LoadScene()
	{
		// Same slot number as the SaveBuffer(99) call below.
		PlayerPrefs.SetInt("LoadGame",99);
		mS_.menuState = 57;

		GameObject[] kills;
		GameObject kill=null;
		int i=0;

		mS_.mitarbeiterBeschwerdeTimer=0;
		mS_.mitarbeiterBeschwerde=0;
		mS_.mitarbeiterBeschwerdeID=0;

		kills = GameObject.FindGameObjectsWithTag("AlphaTest");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Grafik");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Sound");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Gameplay");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Patch");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Addon");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Spielbericht");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Lokalisierung");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Fanaktion");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}		

		kills = GameObject.FindGameObjectsWithTag("Training");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Marketing");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Forschung");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			Object.Destroy(kill);
		}

		// Only orders bound to a room are destroyed; those with roomID -1 survive into the save.
		kills = GameObject.FindGameObjectsWithTag("Auftrag");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			if (((auftragScript)kill.GetComponent("auftragScript")).roomID!=-1)
				Object.Destroy(kill);
		}

		kills = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			if (((produktionsAuftragScript)kill.GetComponent("produktionsAuftragScript")).roomID!=-1)
				Object.Destroy(kill);
		}

		// Unfinished engines, unreleased games and the player's incomplete platforms are kept but
		// set to roomID -1 before the rooms are demolished below.
		kills = GameObject.FindGameObjectsWithTag("Engine");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];
			engineScript eS_ = (engineScript)kill.GetComponent("engineScript");
			if (eS_.fertig==false)
				eS_.roomID=-1;
		}

		kills = GameObject.FindGameObjectsWithTag("Game");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			gameScript gS_ = (gameScript)kill.GetComponent("gameScript");
			if (gS_.veroeffentlicht==false)
				gS_.roomID=-1;
		}

		kills = GameObject.FindGameObjectsWithTag("Platform_InWork");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			platformScript pS_ = (platformScript)kill.GetComponent("platformScript");

			// Only the player's own incomplete platforms are detached; other platforms keep their
			// roomID.
			if (pS_.player && pS_.complete==false)
				pS_.roomID=-1;				
		}

		kills = GameObject.FindGameObjectsWithTag("Room");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			roomScript rS_ = (roomScript)kill.GetComponent("roomScript");
			rS_.RoomAbreissen();
		}		

		kills = GameObject.FindGameObjectsWithTag("Object");
		for (i = 0; i < kills.Length; i++) {
			kill = kills[i];	
			Object.Destroy(kill);
		}

		// Object.Destroy takes effect at the end of the frame, so this wait lets the removed
		// objects disappear before SaveBuffer writes the state.
		yield return new WaitForSeconds(2);

		mS_.saveS_.SaveBuffer(99);

		yield return new WaitForSeconds(3);

		// selectedImmobilie is read only after five seconds of waiting, so it must stay set until
		// then. Index 0 loads scene002 and 1 loads scene001; any other n up to 11 loads scene
		// number n+1. A value outside 0 to 11 loads nothing, but the selection is still reset.
		switch (selectedImmobilie)
		{
			case 0:
				SceneManager.LoadScene("scene002");
				break;
			case 1:
				SceneManager.LoadScene("scene001");
				break;
			case 2:
				SceneManager.LoadScene("scene003");
				break;
			case 3:
				SceneManager.LoadScene("scene004");
				break;
			case 4:
				SceneManager.LoadScene("scene005");
				break;
			case 5:
				SceneManager.LoadScene("scene006");
				break;
			case 6:
				SceneManager.LoadScene("scene007");
				break;
			case 7:
				SceneManager.LoadScene("scene008");
				break;
			case 8:
				SceneManager.LoadScene("scene009");
				break;
			case 9:
				SceneManager.LoadScene("scene010");
				break;
			case 10:
				SceneManager.LoadScene("scene011");
				break;
			case 11:
				SceneManager.LoadScene("scene012");
				PlayerPrefs.SetInt("ACH_OFFICE",1);
				break;
		}

		selectedImmobilie=-1;

		yield return null;

	}

	public void BerechneMonatskosten()
	{
		// Inverse of the mapping in LoadScene; a scene name that matches none of the checks leaves
		// index 0.
		int immoID=0;

		if (SceneManager.GetActiveScene().name == "scene002")
			immoID=0;

		if (SceneManager.GetActiveScene().name == "scene001")
			immoID=1;

		if (SceneManager.GetActiveScene().name == "scene003")
			immoID=2;

		if (SceneManager.GetActiveScene().name == "scene004")
			immoID=3;

		if (SceneManager.GetActiveScene().name == "scene005")
			immoID=4;

		if (SceneManager.GetActiveScene().name == "scene006")
			immoID=5;

		if (SceneManager.GetActiveScene().name == "scene007")
			immoID=6;

		if (SceneManager.GetActiveScene().name == "scene008")
			immoID=7;

		if (SceneManager.GetActiveScene().name == "scene009")
			immoID=8;

		if (SceneManager.GetActiveScene().name == "scene010")
			immoID=9;

		if (SceneManager.GetActiveScene().name == "scene011")
			immoID=10;

		if (SceneManager.GetActiveScene().name == "scene012")
			immoID=11;

		// The cost is scaled like the price: a base monthly cost of 500 at schwierigkeit 1 gives
		// 1000.
		mS_.AddMoney(5, GetImmobilienMonatskosten(immoID));
	}
}
