/*
 * Saves and restores several kinds of game objects through an ES2 writer and reader: free staff,
 * research, commissioned games, contracts, production contracts and engines, plus NPC state on
 * load. Save methods collect objects by Unity tag and write their fields under tags ending in a
 * running index (0, 1, 2, …). Load methods read those tags back, instantiate a prefab for each
 * entry and copy the values in. Two layouts are used: free staff and engines store a count tag
 * first and pack fields into typed arrays, while research and the contract kinds write one tag per
 * field and are found on load by probing for each index's ID tag. Each load method must use the
 * same tag names, array sizes and positions as its save counterpart.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class saveScript : MonoBehaviour{



		/// <summary>
		/// Writes the count under freePersonal_anzahl, then three arrays per object: ints (ID,
		/// quality, slot, gehalt, verlangt, spezialgenre, spezialfeature), floats (gamedesign,
		/// programmierung, grafik, sound, office, speed, ausdauer) and the name.
		/// </summary>
		public virtual  void SaveFreePersonal ( ES2Writer writer ){
			var a  = 0;
			var freePersonal  = GameObject.FindGameObjectsWithTag("freePersonal");
			writer.Write(freePersonal.Length, "freePersonal_anzahl");
			foreach( var obj  in  freePersonal ){
				var scr  = (freePersonalScript) obj.GetComponent(typeof(freePersonalScript));
				// LoadFreePersonal reads these arrays by position, so changing a size or the order
				// of fields here requires the same change there.
				var i  = new int[ 7];
				var f  = new float[ 7];
				var s  = new string[ 1];
				i[0] = scr.ID;
				i[1] = scr.quality;
				i[2] = scr.slot;
				i[3] = scr.gehalt;
				i[4] = scr.verlangt;
				i[5] = scr.spezialgenre;
				i[6] = scr.spezialfeature;
				f[0] = scr.gamedesign;
				f[1] = scr.programmierung;
				f[2] = scr.grafik;
				f[3] = scr.sound;
				f[4] = scr.office;
				f[5] = scr.speed;
				f[6] = scr.ausdauer;
				s[0] = scr.characterName;
				// The running index keeps each object's tags apart; for example, the third object
				// found (a = 2) writes freePersonal_dataI_2, freePersonal_dataF_2 and
				// freePersonal_dataS_2.
				writer.Write(i, "freePersonal_dataI_" + a);
				writer.Write(f, "freePersonal_dataF_" + a);
				writer.Write(s, "freePersonal_dataS_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Reads the count, then for each index instantiates mS_.prefabs[19] at the origin and
		/// copies the array values into its freePersonalScript at the positions SaveFreePersonal
		/// used.
		/// </summary>
		public virtual  void LoadFreePersonal ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;
			var i  = new int[ 7];
			var f  = new float[ 7];
			var s  = new string[ 1];

			// With a count of 0 the loop body never runs and nothing is created.
			var count  = reader.Read<int>("freePersonal_anzahl");
			while (a < count){
				i = reader.ReadArray<int>("freePersonal_dataI_" + a);
				f = reader.ReadArray<float>("freePersonal_dataF_" + a);
				s = reader.ReadArray<string>("freePersonal_dataS_" + a);
				obj = (GameObject)Instantiate(mS_.prefabs[19], new Vector3(0,0,0), Quaternion.identity);
				var scr  = (freePersonalScript) obj.GetComponent(typeof(freePersonalScript));
				scr.ID = i[0];
				scr.quality = i[1];
				scr.slot = i[2];
				scr.gehalt = i[3];
				scr.verlangt = i[4];
				scr.spezialgenre = i[5];
				scr.spezialfeature = i[6];
				scr.gamedesign = f[0];
				scr.programmierung = f[1];
				scr.grafik = f[2];
				scr.sound = f[3];
				scr.office = f[4];
				scr.speed = f[5];
				scr.ausdauer = f[6];
				scr.characterName = s[0];
				// The photo is picked by using slot as an index into npS_.fotosSprite, so this
				// line must come after slot is assigned, and slot must be a valid index there.
				scr.fotoSprite = npS_.fotosSprite[scr.slot];
				a = a + 1;
			}
		}

		/// <summary>
		/// Creates no objects; it updates NPC objects that already exist in the scene. The int
		/// array holds ID, entwickelteSpiele, firmenwert, aktien, stars, bmpLogoID, ceo_topic and
		/// ceo_maingenre, and the bool array holds closed, automatic and onlyOwnKonsole.
		/// </summary>
		public virtual  void LoadNPCs ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;
			var i  = new int[ 8];
			var s  = new string[ 1];
			var b  = new bool[ 3];
			var count  = reader.Read<int>("npc_anzahl");
			while (a < count){
				i = reader.ReadArray<int>("npc_dataI_" + a);
				s = reader.ReadArray<string>("npc_dataS_" + a);
				b = reader.ReadArray<bool>("npc_dataB_" + a);
				// The object is looked up by a name built from the saved ID, so ID 4 looks for
				// "NPC_4", and that object must be in the scene before loading.
				obj = GameObject.Find("NPC_" +i[0]);
				var scr  = (npcScript) obj.GetComponent(typeof(npcScript));
				scr.ID = i[0];
				scr.entwickelteSpiele = i[1];
				scr.firmenwert = i[2];
				scr.aktien = i[3];
				scr.stars = i[4];
				scr.bmpLogoID = i[5];
				scr.ceo_topic = i[6];
				scr.ceo_maingenre = i[7];
				scr.npcName = s[0];
				scr.closed = b[0];
				scr.automatic = b[1];
				scr.onlyOwnKonsole = b[2];
				// The file is checked for this tag first, and umsatzbeteiligung is assigned only
				// when it is present; otherwise the field keeps its current value.
				if ( ES2.Exists(filename + "?tag=npc_umsatzbeteiligung_" + a))scr.umsatzbeteiligung = reader.ReadArray<int>("npc_umsatzbeteiligung_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// No count is written here; LoadForschung finds entries by checking whether forschung_ID_
		/// exists for each index.
		/// </summary>
		public virtual  void SaveForschung ( ES2Writer writer ){
			var a  = 0;
			var forschung  = GameObject.FindGameObjectsWithTag("Forschung");
			foreach( var obj  in  forschung ){
				var scr  = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));

				// The ID tag is the one the loader probes, so an entry without it would end the
				// load at that index.
				writer.Write(scr.ID, "forschung_ID_" + a);
				writer.Write(scr.roomID, "forschung_roomID_" + a);
				writer.Write(scr.forschungspunkteMax, "forschung_forschungspunkteMax_" + a);
				writer.Write(scr.forschungspunkte, "forschung_forschungspunkte_" + a);
				writer.Write(scr.slot, "forschung_slot_" + a);
				writer.Write(scr.typ, "forschung_typ_" + a);
				writer.Write(scr.automatic, "forschung_automatic_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Probes indices from 0 upward, at most 100, and returns at the first index with no ID
		/// tag. Each entry found gets a new instance of mS_.forschungS_.prefabAktiveForschung.
		/// </summary>
		public virtual  void LoadForschung ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;

			var auto = false;
			// For example, with three saved entries, indices 0 to 2 load, and at index 3 the ID
			// tag is absent, so the method returns.
			while (a < 100){
				if ( ES2.Exists(filename + "?tag=forschung_ID_" + a)){
					var id  = reader.Read<int>("forschung_ID_" + a);
					var rid  = reader.Read<int>("forschung_roomID_" + a);
					var fpm  = reader.Read<int>("forschung_forschungspunkteMax_" + a);
					var fp  = reader.Read<int>("forschung_forschungspunkte_" + a);
					var slot  = reader.Read<int>("forschung_slot_" + a);
					var typ  = reader.Read<int>("forschung_typ_" + a);
					if ( ES2.Exists(filename + "?tag=forschung_automatic_" + a))auto = reader.Read<bool>("forschung_automatic_" + a);
					obj = (GameObject)Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(0,0,0), Quaternion.identity);

					var scr  = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
					scr.ID = id;
					scr.roomID = rid;
					scr.forschungspunkteMax = fpm;
					scr.forschungspunkte = fp;
					scr.slot = slot;
					scr.typ = typ;
					scr.automatic = auto;
				}else{
					return;
				}
				a = a + 1;
			}
		}

		/// <summary>
		/// Writes one tag per field under the auftragsspiel_ prefix. LoadAuftragsspiele reads
		/// gameName back as a string and the other fields as ints.
		/// </summary>
		public virtual  void SaveAuftragsspiele ( ES2Writer writer ){
			var a  = 0;
			var auftragsspiel  = GameObject.FindGameObjectsWithTag("Auftragsspiel");
			foreach( var obj  in  auftragsspiel ){
				var scr  = (auftragsspielScript) obj.GetComponent(typeof(auftragsspielScript));

				writer.Write(scr.ID, "auftragsspiel_ID_" + a);
				writer.Write(scr.gehalt, "auftragsspiel_gehalt_" + a);
				writer.Write(scr.publisher, "auftragsspiel_publisher_" + a);
				writer.Write(scr.genre, "auftragsspiel_genre_" + a);
				writer.Write(scr.size, "auftragsspiel_size_" + a);
				writer.Write(scr.bewertung, "auftragsspiel_bewertung_" + a);
				writer.Write(scr.typ, "auftragsspiel_typ_" + a);
				writer.Write(scr.gameName, "auftragsspiel_gameName_" + a);
				writer.Write(scr.wochen, "auftragsspiel_wochen_" + a);
				writer.Write(scr.platform, "auftragsspiel_platform_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Uses the same probing as LoadForschung: at most 100 indices, stopping at the first
		/// missing auftragsspiel_ID_ tag, and creating one mS_.prefabs[24] instance per entry.
		/// </summary>
		public virtual  void LoadAuftragsspiele ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;

			var platform = 0;
			while (a < 100){
				if ( ES2.Exists(filename + "?tag=auftragsspiel_ID_" + a)){
					var id  = reader.Read<int>("auftragsspiel_ID_" + a);
					var gehalt  = reader.Read<int>("auftragsspiel_gehalt_" + a);
					var pub  = reader.Read<int>("auftragsspiel_publisher_" + a);
					var genre  = reader.Read<int>("auftragsspiel_genre_" + a);
					var size  = reader.Read<int>("auftragsspiel_size_" + a);
					var bw  = reader.Read<int>("auftragsspiel_bewertung_" + a);
					var typ  = reader.Read<int>("auftragsspiel_typ_" + a);
					var gameName  = reader.Read<string>("auftragsspiel_gameName_" + a);
					var wochen  = reader.Read<int>("auftragsspiel_wochen_" + a);
					// Platform is read only when its tag exists in the file.
					if ( ES2.Exists(filename + "?tag=auftragsspiel_platform_" + a))platform = reader.Read<int>("auftragsspiel_platform_" + a);
					obj = (GameObject)Instantiate(mS_.prefabs[24], new Vector3(0,0,0), Quaternion.identity);

					var scr  = (auftragsspielScript) obj.GetComponent(typeof(auftragsspielScript));
					scr.ID = id;
					scr.gehalt = gehalt;
					scr.publisher = pub;
					scr.genre = genre;
					scr.size = size;
					scr.bewertung = bw;
					scr.typ = typ;
					scr.gameName = gameName;
					scr.wochen = wochen;
					scr.platform = platform;
				}else{
					return;
				}
				a = a + 1;
			}
		}

		/// <summary>
		/// Uses the auftrag_ prefix; LoadAuftraege reads auftraggeber back as a string, fertig as a
		/// bool and the other fields, apart from automatic, as ints.
		/// </summary>
		public virtual  void SaveAuftraege ( ES2Writer writer ){
			var a  = 0;
			var auftrag  = GameObject.FindGameObjectsWithTag("Auftrag");
			foreach( var obj  in  auftrag ){
				var scr  = (auftragScript) obj.GetComponent(typeof(auftragScript));
				writer.Write(scr.ID, "auftrag_ID_" + a);
				writer.Write(scr.roomID, "auftrag_roomID_" + a);
				writer.Write(scr.auftragspunkteMax, "auftrag_auftragspunkteMax_" + a);
				writer.Write(scr.auftragspunkte, "auftrag_auftragspunkte_" + a);
				writer.Write(scr.auftraggeber, "auftrag_auftraggeber_" + a);
				writer.Write(scr.gehalt, "auftrag_gehalt_" + a);
				writer.Write(scr.strafe, "auftrag_strafe_" + a);
				writer.Write(scr.typ, "auftrag_typ_" + a);
				writer.Write(scr.fertig, "auftrag_fertig_" + a);
				writer.Write(scr.wochen, "auftrag_wochen_" + a);
				writer.Write(scr.automatic, "auftrag_automatic_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Uses the pauftrag_ prefix so that these entries and regular contracts can share one file
		/// without their tags colliding. Unlike SaveAuftraege, no typ field is written.
		/// </summary>
		public virtual  void SaveProduktionsAuftraege ( ES2Writer writer ){
			var a  = 0;
			var produktionsAuftrag  = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
			foreach( var obj  in  produktionsAuftrag ){
				var scr  = (produktionsAuftragScript) obj.GetComponent(typeof(produktionsAuftragScript));
				writer.Write(scr.ID, "pauftrag_ID_" + a);
				writer.Write(scr.roomID, "pauftrag_roomID_" + a);
				writer.Write(scr.auftragspunkteMax, "pauftrag_auftragspunkteMax_" + a);
				writer.Write(scr.auftragspunkte, "pauftrag_auftragspunkte_" + a);
				writer.Write(scr.auftraggeber, "pauftrag_auftraggeber_" + a);
				writer.Write(scr.gehalt, "pauftrag_gehalt_" + a);
				writer.Write(scr.strafe, "pauftrag_strafe_" + a);
				writer.Write(scr.fertig, "pauftrag_fertig_" + a);
				writer.Write(scr.wochen, "pauftrag_wochen_" + a);
				writer.Write(scr.automatic, "pauftrag_automatic_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Probes pauftrag_ID_ for each index up to 100, returns at the first gap and creates one
		/// mS_.prefabs[16] instance per entry. No typ is read, which matches what
		/// SaveProduktionsAuftraege writes.
		/// </summary>
		public virtual  void LoadProduktionsAuftraege ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;

			var auto = false;
			while (a < 100){
				if ( ES2.Exists(filename + "?tag=pauftrag_ID_" + a)){
					var id  = reader.Read<int>("pauftrag_ID_" + a);
					var rid  = reader.Read<int>("pauftrag_roomID_" + a);
					var apm  = reader.Read<int>("pauftrag_auftragspunkteMax_" + a);
					var ap  = reader.Read<int>("pauftrag_auftragspunkte_" + a);
					var ag  = reader.Read<string>("pauftrag_auftraggeber_" + a);
					var gehalt  = reader.Read<int>("pauftrag_gehalt_" + a);
					var strafe  = reader.Read<int>("pauftrag_strafe_" + a);
					var fertig  = reader.Read<bool>("pauftrag_fertig_" + a);
					var wochen  = reader.Read<int>("pauftrag_wochen_" + a);
					// Automatic is read only when its tag exists in the file.
					if ( ES2.Exists(filename + "?tag=pauftrag_automatic_" + a))auto = reader.Read<bool>("pauftrag_automatic_" + a);
					obj = (GameObject)Instantiate(mS_.prefabs[16], new Vector3(0,0,0), Quaternion.identity);

					var scr  = (produktionsAuftragScript) obj.GetComponent(typeof(produktionsAuftragScript));
					scr.ID = id;
					scr.roomID = rid;
					scr.auftragspunkteMax = apm;
					scr.auftragspunkte = ap;
					scr.auftraggeber = ag;
					scr.gehalt = gehalt;
					scr.strafe = strafe;
					scr.fertig = fertig;
					scr.wochen = wochen;
					scr.automatic = auto;
				}else{
					return;
				}
				a = a + 1;
			}
		}

		/// <summary>
		/// Probes auftrag_ID_ for each index up to 100, returns at the first gap and creates one
		/// mS_.prefabs[5] instance per entry, reading the same fields SaveAuftraege writes.
		/// </summary>
		public virtual  void LoadAuftraege ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;

			var auto = false;
			while (a < 100){
				if ( ES2.Exists(filename + "?tag=auftrag_ID_" + a)){
					var id  = reader.Read<int>("auftrag_ID_" + a);
					var rid  = reader.Read<int>("auftrag_roomID_" + a);
					var apm  = reader.Read<int>("auftrag_auftragspunkteMax_" + a);
					var ap  = reader.Read<int>("auftrag_auftragspunkte_" + a);
					var ag  = reader.Read<string>("auftrag_auftraggeber_" + a);
					var gehalt  = reader.Read<int>("auftrag_gehalt_" + a);
					var strafe  = reader.Read<int>("auftrag_strafe_" + a);
					var typ  = reader.Read<int>("auftrag_typ_" + a);
					var fertig  = reader.Read<bool>("auftrag_fertig_" + a);
					var wochen  = reader.Read<int>("auftrag_wochen_" + a);
					if ( ES2.Exists(filename + "?tag=auftrag_automatic_" + a))auto = reader.Read<bool>("auftrag_automatic_" + a);
					obj = (GameObject)Instantiate(mS_.prefabs[5], new Vector3(0,0,0), Quaternion.identity);

					var scr  = (auftragScript) obj.GetComponent(typeof(auftragScript));
					scr.ID = id;
					scr.roomID = rid;
					scr.auftragspunkteMax = apm;
					scr.auftragspunkte = ap;
					scr.auftraggeber = ag;
					scr.gehalt = gehalt;
					scr.strafe = strafe;
					scr.typ = typ;
					scr.fertig = fertig;
					scr.wochen = wochen;
					scr.automatic = auto;
				}else{
					return;
				}
				a = a + 1;
			}
		}
		
		/// <summary>
		/// Writes the count under engine_anzahl, then arrays grouped by type for each engine, plus
		/// the features array. Int positions 0 to 8 are ID, roomID, genre, devKosten,
		/// arbeitspunkteMax, arbeitspunkte, preis, anzahlLizenz and alteVersionID. Bool positions 0
		/// to 5 are imBesitz, eigenproduktion, fertig, showGUI, engineVerkaufen and engineErsetzen.
		/// </summary>
		public virtual  void SaveEngines ( ES2Writer writer ){
			var a  = 0;
			var engines  = GameObject.FindGameObjectsWithTag("Engine");
			writer.Write(engines.Length, "engine_anzahl");
			foreach( var obj  in  engines ){
				var scr  = (engineScript) obj.GetComponent(typeof(engineScript));

				 // Einnahmen goes in its own long array because the other arrays are typed int,
				 // float, string and bool.
				 var i  = new long[1];
				 var j  = new int[9];
				 var f  = new float[1];
				 var s  = new string[1];
				 var id  = new bool[6];
				j[0] = scr.ID;
				j[1] = scr.roomID;
				j[2] = scr.genre;
				j[3] = scr.devKosten;
				j[4] = scr.arbeitspunkteMax;
				j[5] = scr.arbeitspunkte;
				j[6] = scr.preis;
				j[7] = scr.anzahlLizenz;
				j[8] = scr.alteVersionID;
				i[0] = scr.einnahmen;
				id[0] = scr.imBesitz;
				id[1] = scr.eigenproduktion;
				id[2] = scr.fertig;
				id[3] = scr.showGUI;
				id[4] = scr.engineVerkaufen;
				id[5] = scr.engineErsetzen;
				f[0] = scr.lizenzabgaben;
				s[0] = scr.engineName;
				writer.Write(i, "engine_dataL_" + a);
				writer.Write(j, "engine_dataI_" + a);
				writer.Write(id, "engine_dataB_" + a);
				writer.Write(f, "engine_dataF_" + a);
				writer.Write(s, "engine_dataS_" + a);
				// Features are written at whatever length they have; LoadEngines resizes them to
				// mS_.anzFeatures when reading.
				writer.Write(scr.features, "engine_features_" + a);
				a = a + 1;
			}
		}

		/// <summary>
		/// Reads the count, then for each index reads the five typed arrays, instantiates
		/// mS_.prefabs[1] and assigns fields by the positions SaveEngines used; the order of the
		/// assignments does not matter, only the indices.
		/// </summary>
		public virtual  void LoadEngines ( ES2Reader reader , string filename){
			var a  = 0;
			GameObject obj = null;
			var count  = reader.Read<int>("engine_anzahl");
			while (a < count){
				 var i  = new long[1];
				 var j  = new int[9];
				 var f  = new float[1];
				 var s  = new string[1];
				 var id  = new bool[6];

				i = reader.ReadArray<long>("engine_dataL_" + a);
				j = reader.ReadArray<int>("engine_dataI_" + a);
				f = reader.ReadArray<float>("engine_dataF_" + a);
				s = reader.ReadArray<string>("engine_dataS_" + a);
				id = reader.ReadArray<bool>("engine_dataB_" + a);

				obj = (GameObject)Instantiate(mS_.prefabs[1], new Vector3(0,0,0), Quaternion.identity);
				var scr  = (engineScript) obj.GetComponent(typeof(engineScript));

				scr.ID = j[0];
				// The object is named from its ID, so engine ID 7 becomes "ENGINE_7".
				obj.name="ENGINE_"+scr.ID;
				scr.engineName = s[0];
				scr.roomID = j[1];
				scr.genre = j[2];
				scr.devKosten = j[3];
				scr.arbeitspunkteMax = j[4];
				scr.arbeitspunkte = j[5];
				scr.imBesitz = id[0];
				scr.eigenproduktion = id[1];
				scr.engineVerkaufen = id[4];
				scr.fertig = id[2];
				scr.showGUI = id[3];
				scr.preis = j[6];
				scr.lizenzabgaben = f[0];
				scr.anzahlLizenz = j[7];
				scr.einnahmen = i[0];
				scr.alteVersionID = j[8];
				scr.engineErsetzen = id[5];
				// This array has the length that was saved, which may differ from the current
				// feature count; the block below adjusts it.
				scr.features = reader.ReadArray<bool>("engine_features_" + a);
				// When the lengths differ, the saved flags are copied to the front of a new array
				// of the current size. Any added positions start false and saved flags past the
				// current size are dropped. For example, 40 saved flags with anzFeatures 45 gives
				// indices 0–39 from the save and 40–44 false.
				if( scr.features.Length != mS_.anzFeatures){
					// The saved flags are copied out first because scr.features is replaced by a
					// new array on the next step.
					var old = new bool[scr.features.Length];
					for(var b2= 0; b2 < old.Length; b2++){
						old[b2] = scr.features[b2];
					}
					scr.features = new bool[mS_.anzFeatures];
					for(var b2= 0; b2 < old.Length && b2 < scr.features.Length; b2++){
						scr.features[b2] = old[b2];
					}
				}
				a = a + 1;
			}
		}
	}
