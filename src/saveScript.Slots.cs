/*
 * Saves and restores the game in numbered slot files through the ES2 writer and reader. SaveBuffer
 * writes tagged values: a slot label and date, mainScript's money, date, counters and research
 * arrays, eventScript.eventShown, then each object group. LoadBuffer reads the same tags back,
 * group by group in the same order. Per-object tags end in a running index starting at 0, and
 * LoadGames creates objects from a prefab until the first index whose tag is absent. FindScripts
 * fetches sibling components lazily, because LoadBuffer can run from mainScript.Start before this
 * Start.
 */
using UnityEngine;

public partial class saveScript : MonoBehaviour{

		private mainScript mS_;
		private newPersonalScript npS_;

		void Start (){
			FindScripts();
		}

		// Also called where a method can run before Start, as at scene start.
		void FindScripts (){
			// Unity's bool check makes each lookup happen only while the reference is still
			// missing, so repeated calls are cheap.
			if (!mS_) mS_ = (mainScript) GetComponent(typeof(mainScript));
			if (!npS_) npS_ = (newPersonalScript) GetComponent(typeof(newPersonalScript));
		}

		string GetFilename ( int slot ){
			// Slot 3 gives savegame3.txt.
			return "savegame" + slot + ".txt";
		}

		/// <summary>
		/// Writes the whole game into the slot's file, replacing what it held.
		/// </summary>
		public virtual  void SaveBuffer ( int slot ){
			// Called first because a save can start before Start has run.
			FindScripts();
			var eS_ = (eventScript) GetComponent(typeof(eventScript));
			using (var writer = ES2Writer.Create(GetFilename(slot))){
				// Jahr 3, Monat 7, Woche 2 give "Jahr 3 - Monat 7 - Woche 2", the label LoadSlot
				// returns.
				writer.Write("Jahr " + mS_.jahr + " - Monat " + mS_.monat + " - Woche " + mS_.woche, "slotName");
				// Wall-clock save time, which LoadSavedate returns.
				writer.Write(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "slotDate");
				writer.Write(mS_.money, "money");
				// Order jahr, monat, woche, schwierigkeit, myPlatform; LoadBuffer reads back by
				// these indices 0 to 4.
				writer.Write(new int[]{ mS_.jahr, mS_.monat, mS_.woche, mS_.schwierigkeit, mS_.myPlatform }, "main_dataI");
				// 18 values: seven revenue counters, then eleven expense counters. LoadBuffer maps
				// jb[0] to jb[17] in this order, so a new counter must take the same position in
				// both places.
				writer.Write(new long[]{ mS_.jbUmsatzVerkauf, mS_.jbUmsatzAbos, mS_.jbUmsatzEngines, mS_.jbUmsatzAuftrag, mS_.jbUmsatzSonstiges, mS_.jbUmsatzKonsolen, mS_.jbUmsatzTochterfirmen,
					mS_.jbAusgabenPersonal, mS_.jbAusgabenBuero, mS_.jbAusgabenEntwicklung, mS_.jbAusgabenServer, mS_.jbAusgabenProduktion, mS_.jbAusgabenForschung, mS_.jbAusgabenMarketing, mS_.jbAusgabenTraining, mS_.jbAusgabenSupport, mS_.jbAusgabenSonstiges, mS_.jbAusgabenKonsolen }, "main_jb");
				// Same order as main_jb, read back by the same index mapping.
				writer.Write(new long[]{ mS_.mbUmsatzVerkauf, mS_.mbUmsatzAbos, mS_.mbUmsatzEngines, mS_.mbUmsatzAuftrag, mS_.mbUmsatzSonstiges, mS_.mbUmsatzKonsolen, mS_.mbUmsatzTochterfirmen,
					mS_.mbAusgabenPersonal, mS_.mbAusgabenBuero, mS_.mbAusgabenEntwicklung, mS_.mbAusgabenServer, mS_.mbAusgabenProduktion, mS_.mbAusgabenForschung, mS_.mbAusgabenMarketing, mS_.mbAusgabenTraining, mS_.mbAusgabenSupport, mS_.mbAusgabenSonstiges, mS_.mbAusgabenKonsolen }, "main_mb");
				writer.Write(mS_.forschung_Features, "forschung_Features");
				writer.Write(mS_.forschung_FeaturesExist, "forschung_FeaturesExist");
				writer.Write(mS_.forschung_GenreExist, "forschung_GenreExist");
				writer.Write(mS_.forschung_KonsolenExist, "forschung_KonsolenExist");
				writer.Write(mS_.kopierschutz_exist, "kopierschutz_exist");
				writer.Write(mS_.kopierschutz_leistung, "kopierschutz_leistung");
				writer.Write(eS_.eventShown, "eventShown");
				// LoadBuffer calls the matching Load methods in this same group order.
				SavePlatforms(writer);
				SavePlatformsInWork(writer);
				SaveEngines(writer);
				SaveNPCs(writer);
				SaveGames(writer);
				SaveForschung(writer);
				SaveAuftraege(writer);
				SaveProduktionsAuftraege(writer);
				SaveAuftragsspiele(writer);
				SaveFreePersonal(writer);
				writer.Save();
			}
		}

		/// <summary>
		/// Reads the whole game back from the slot's file.
		/// </summary>
		public virtual  void LoadBuffer ( int slot ){
			FindScripts();
			var eS_ = (eventScript) GetComponent(typeof(eventScript));
			var filename = GetFilename(slot);
			// The file name is passed on because the group loaders test for a tag with
			// ES2.Exists(filename + "?tag=...").
			using (var reader = ES2Reader.Create(filename)){
				mS_.money = reader.Read<long>("money");
				var i = reader.ReadArray<int>("main_dataI");
				mS_.jahr = i[0];
				mS_.monat = i[1];
				mS_.woche = i[2];
				mS_.schwierigkeit = i[3];
				mS_.myPlatform = i[4];
				var jb = reader.ReadArray<long>("main_jb");
				mS_.jbUmsatzVerkauf = jb[0];
				mS_.jbUmsatzAbos = jb[1];
				mS_.jbUmsatzEngines = jb[2];
				mS_.jbUmsatzAuftrag = jb[3];
				mS_.jbUmsatzSonstiges = jb[4];
				mS_.jbUmsatzKonsolen = jb[5];
				mS_.jbUmsatzTochterfirmen = jb[6];
				mS_.jbAusgabenPersonal = jb[7];
				mS_.jbAusgabenBuero = jb[8];
				mS_.jbAusgabenEntwicklung = jb[9];
				mS_.jbAusgabenServer = jb[10];
				mS_.jbAusgabenProduktion = jb[11];
				mS_.jbAusgabenForschung = jb[12];
				mS_.jbAusgabenMarketing = jb[13];
				mS_.jbAusgabenTraining = jb[14];
				mS_.jbAusgabenSupport = jb[15];
				mS_.jbAusgabenSonstiges = jb[16];
				mS_.jbAusgabenKonsolen = jb[17];
				var mb = reader.ReadArray<long>("main_mb");
				mS_.mbUmsatzVerkauf = mb[0];
				mS_.mbUmsatzAbos = mb[1];
				mS_.mbUmsatzEngines = mb[2];
				mS_.mbUmsatzAuftrag = mb[3];
				mS_.mbUmsatzSonstiges = mb[4];
				mS_.mbUmsatzKonsolen = mb[5];
				mS_.mbUmsatzTochterfirmen = mb[6];
				mS_.mbAusgabenPersonal = mb[7];
				mS_.mbAusgabenBuero = mb[8];
				mS_.mbAusgabenEntwicklung = mb[9];
				mS_.mbAusgabenServer = mb[10];
				mS_.mbAusgabenProduktion = mb[11];
				mS_.mbAusgabenForschung = mb[12];
				mS_.mbAusgabenMarketing = mb[13];
				mS_.mbAusgabenTraining = mb[14];
				mS_.mbAusgabenSupport = mb[15];
				mS_.mbAusgabenSonstiges = mb[16];
				mS_.mbAusgabenKonsolen = mb[17];
				// These arrays are replaced, so their lengths come from the file and not from the
				// field defaults; engineScript reads forschung_FeaturesExist up to anzFeatures
				// entries.
				mS_.forschung_Features = reader.ReadArray<int>("forschung_Features");
				mS_.forschung_FeaturesExist = reader.ReadArray<bool>("forschung_FeaturesExist");
				mS_.forschung_GenreExist = reader.ReadArray<bool>("forschung_GenreExist");
				mS_.forschung_KonsolenExist = reader.ReadArray<bool>("forschung_KonsolenExist");
				mS_.kopierschutz_exist = reader.ReadArray<int>("kopierschutz_exist");
				mS_.kopierschutz_leistung = reader.ReadArray<int>("kopierschutz_leistung");
				eS_.eventShown = reader.ReadArray<bool>("eventShown");
				LoadPlatforms(reader, filename);
				LoadPlatformsInWork(reader, filename);
				LoadEngines(reader, filename);
				LoadNPCs(reader, filename);
				LoadGames(reader, filename);
				LoadForschung(reader, filename);
				LoadAuftraege(reader, filename);
				LoadProduktionsAuftraege(reader, filename);
				LoadAuftragsspiele(reader, filename);
				LoadFreePersonal(reader, filename);
			}
		}

		/// <summary>
		/// The slot's label (the in-game date it was saved at), or "" for an empty slot.
		/// </summary>
		public virtual  string LoadSlot ( int slot ){
			// A missing file gives "" rather than an error.
			if (!ES2.Exists(GetFilename(slot))) return "";
			using (var reader = ES2Reader.Create(GetFilename(slot))) return reader.Read<string>("slotName");
		}

		/// <summary>
		/// Returns the wall-clock save time, or "" for a missing file.
		/// </summary>
		public virtual  string LoadSavedate ( int slot ){
			if (!ES2.Exists(GetFilename(slot))) return "";
			using (var reader = ES2Reader.Create(GetFilename(slot))) return reader.Read<string>("slotDate");
		}

		/// <summary>
		/// Does nothing when the slot has no file.
		/// </summary>
		public virtual  void DeleteSave ( int slot ){
			if (ES2.Exists(GetFilename(slot))) ES2.Delete(GetFilename(slot));
		}

		/// <summary>
		/// Writes exactly what LoadNPCs reads for every object tagged "NPC".
		/// </summary>
		public virtual  void SaveNPCs ( ES2Writer writer ){
			// Index a numbers the NPCs 0, 1, 2 … in the order FindGameObjectsWithTag returns them.
			var a  = 0;
			var npcs  = GameObject.FindGameObjectsWithTag("NPC");
			writer.Write(npcs.Length, "npc_anzahl");
			foreach( var obj  in  npcs ){
				var scr  = (npcScript) obj.GetComponent(typeof(npcScript));
				// The layout is 8 ints, 1 string and 3 bools; a new field has to be added here and
				// in LoadNPCs at the same position.
				var i  = new int[ 8];
				var s  = new string[ 1];
				var b  = new bool[ 3];
				i[0] = scr.ID;
				i[1] = scr.entwickelteSpiele;
				i[2] = scr.firmenwert;
				i[3] = scr.aktien;
				i[4] = scr.stars;
				i[5] = scr.bmpLogoID;
				i[6] = scr.ceo_topic;
				i[7] = scr.ceo_maingenre;
				s[0] = scr.npcName;
				b[0] = scr.closed;
				b[1] = scr.automatic;
				b[2] = scr.onlyOwnKonsole;
				writer.Write(i, "npc_dataI_" + a);
				writer.Write(s, "npc_dataS_" + a);
				writer.Write(b, "npc_dataB_" + a);
				writer.Write(scr.umsatzbeteiligung, "npc_umsatzbeteiligung_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Writes no count: the run of indices itself marks the end, because LoadGames loops while
		/// game_roomID_a exists, so every game needs its roomID tag.
		/// </summary>
		public virtual  void SaveGames ( ES2Writer writer ){
			var a  = 0;
			var games  = GameObject.FindGameObjectsWithTag("Game");
			foreach( var obj  in  games ){
				var scr  = (gameScript) obj.GetComponent(typeof(gameScript));
				writer.Write(scr.roomID, "game_roomID_" + a);
				writer.Write(scr.gameName, "game_gameName_" + a);
				writer.Write(scr.npcID, "game_npcID_" + a);
				writer.Write(scr.veroeffentlicht, "game_veroeffentlicht_" + a);
				writer.Write(scr.playerGame, "game_playerGame_" + a);
				writer.Write(scr.umsatzGesamt, "game_umsatzGesamt_" + a);
				writer.Write(scr.kostenGesamt, "game_kostenGesamt_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Same scheme as LoadAuftragsspiele: consecutive indices from 0, stop at the first missing
		/// roomID tag, creating each game from prefab 2.
		/// </summary>
		public virtual  void LoadGames ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;
			// Indices must run without gaps: with games 0 and 2 saved but no 1, loading stops
			// after game 0.
			while (ES2.Exists(filename + "?tag=game_roomID_" + a)){
				// Uses prefabs[2], which carries gameScript; mS_ is already set by FindScripts in
				// LoadBuffer.
				obj = (GameObject)Instantiate(mS_.prefabs[2], new Vector3(0,0,0), Quaternion.identity);
				var scr  = (gameScript) obj.GetComponent(typeof(gameScript));
				scr.roomID = reader.Read<int>("game_roomID_" + a);
				scr.gameName = reader.Read<string>("game_gameName_" + a);
				// Overwrites the prefab's default npcID of -1 with the saved value.
				scr.npcID = reader.Read<int>("game_npcID_" + a);
				scr.veroeffentlicht = reader.Read<bool>("game_veroeffentlicht_" + a);
				scr.playerGame = reader.Read<bool>("game_playerGame_" + a);
				scr.umsatzGesamt = reader.Read<long>("game_umsatzGesamt_" + a);
				scr.kostenGesamt = reader.Read<long>("game_kostenGesamt_" + a);
				a = a + 1;
			}
		}
	}
