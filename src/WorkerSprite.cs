/*
 * Maps evolution, weapon evolution and upgrade levels to sprite names for the parts of a worker
 * figure. Each static setter takes a level and a UISprite and writes its spriteName. The head
 * setter also fixes the size, and the sword setter also moves the sprite. A level outside a
 * setter's cases leaves the sprite unchanged.
 */
using UnityEngine;

public class WorkerSprite : MonoBehaviour
{
	/// <summary>
	/// Filled in the Inspector; the static setters never read these fields and work only on the
	/// sprite passed to them.
	/// </summary>
	public UISprite[] sprite_head;
	public UISprite[] sprite_body;
	public UISprite[] sprite_body2;
	public UISprite[] sprite_armLeft;
	public UISprite[] sprite_armRight;
	public UISprite[] sprite_legLeft;
	public UISprite[] sprite_legRight;
	public UISprite[] sprite_sword;
	public UISprite[] sprite_pickaxe;

	//===================================================================
	// Static Functions.
	//===================================================================
	public static void SetWorkerSpriteName_HEAD(int _evolution, UISprite sprite)
	{
		// Handles levels 0 to 9. Levels 0 and 1 both use goblin_01_left, levels 3 and 4 both use
		// per_01_left, and every case sets the same 46 by 48 size.
		switch (_evolution)
		{
		case 0: sprite.spriteName = "goblin_01_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 1: sprite.spriteName = "goblin_01_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 2: sprite.spriteName = "goblin_03_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 3: sprite.spriteName = "per_01_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 4: sprite.spriteName = "per_01_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 5: sprite.spriteName = "per_03_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 6: sprite.spriteName = "per_04_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 7: sprite.spriteName = "per_05_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 8: sprite.spriteName = "per_06_left";	sprite.width = 46;	sprite.height = 48;	break;
		case 9: sprite.spriteName = "per_07_left";	sprite.width = 46;	sprite.height = 48;	break;
		}
	}

	public static void SetWorkerSpriteName_BODY(int _evolution, UISprite sprite)
	{
		// Each level from 0 to 9 has its own body sprite: goblin_01 to goblin_03 for 0 to 2, and
		// per_01 to per_07 for 3 to 9.
		switch (_evolution)
		{
		case 0: sprite.spriteName = "goblin_01_body";	break;
		case 1: sprite.spriteName = "goblin_02_body";	break;
		case 2: sprite.spriteName = "goblin_03_body";	break;
		case 3: sprite.spriteName = "per_01_body";		break;
		case 4: sprite.spriteName = "per_02_body";		break;
		case 5: sprite.spriteName = "per_03_body";		break;
		case 6: sprite.spriteName = "per_04_body";		break;
		case 7: sprite.spriteName = "per_05_body";		break;
		case 8: sprite.spriteName = "per_06_body";		break;
		case 9: sprite.spriteName = "per_07_body";		break;
		}
	}

	/// <summary>
	/// Uses the same level-to-prefix scheme as the body, with a _body2 suffix.
	/// </summary>
	public static void SetWorkerSpriteName_BODY2(int _evolution, UISprite sprite)
	{
		switch (_evolution)
		{
		case 0: sprite.spriteName = "goblin_01_body2";	break;
		case 1: sprite.spriteName = "goblin_02_body2";	break;
		case 2: sprite.spriteName = "goblin_03_body2";	break;
		case 3: sprite.spriteName = "per_01_body2";		break;
		case 4: sprite.spriteName = "per_02_body2";		break;
		case 5: sprite.spriteName = "per_03_body2";		break;
		case 6: sprite.spriteName = "per_04_body2";		break;
		case 7: sprite.spriteName = "per_05_body2";		break;
		case 8: sprite.spriteName = "per_06_body2";		break;
		case 9: sprite.spriteName = "per_07_body2";		break;
		}
	}

	/// <summary>
	/// Uses the same prefix scheme with an _arm suffix; one call sets one sprite, so the left and
	/// right arms each need their own call.
	/// </summary>
	public static void SetWorkerSpriteName_ARM(int _evolution, UISprite sprite)
	{
		switch (_evolution)
		{
		case 0: sprite.spriteName = "goblin_01_arm";	break;
		case 1: sprite.spriteName = "goblin_02_arm";	break;
		case 2: sprite.spriteName = "goblin_03_arm";	break;
		case 3: sprite.spriteName = "per_01_arm";		break;
		case 4: sprite.spriteName = "per_02_arm";		break;
		case 5: sprite.spriteName = "per_03_arm";		break;
		case 6: sprite.spriteName = "per_04_arm";		break;
		case 7: sprite.spriteName = "per_05_arm";		break;
		case 8: sprite.spriteName = "per_06_arm";		break;
		case 9: sprite.spriteName = "per_07_arm";		break;
		}
	}

	/// <summary>
	/// Uses the same prefix scheme with a _foot suffix; it serves either leg.
	/// </summary>
	public static void SetWorkerSpriteName_LEG(int _evolution, UISprite sprite)
	{
		switch (_evolution)
		{
		case 0: sprite.spriteName = "goblin_01_foot";	break;
		case 1: sprite.spriteName = "goblin_02_foot";	break;
		case 2: sprite.spriteName = "goblin_03_foot";	break;
		case 3: sprite.spriteName = "per_01_foot";		break;
		case 4: sprite.spriteName = "per_02_foot";		break;
		case 5: sprite.spriteName = "per_03_foot";		break;
		case 6: sprite.spriteName = "per_04_foot";		break;
		case 7: sprite.spriteName = "per_05_foot";		break;
		case 8: sprite.spriteName = "per_06_foot";		break;
		case 9: sprite.spriteName = "per_07_foot";		break;
		}
	}

	/// <summary>
	/// Weapon evolution 0 to 19 maps to sword_01 to sword_20, where the number in the name is the
	/// level plus one. Each case also sets the local position: the offset starts at (-24, 0) and
	/// reaches about (-31, 8) at the top levels. A level out of range keeps the old name and
	/// position.
	/// </summary>
	public static void SetWorkerSpriteName_SWORD(int _weaponEvolution, UISprite sprite)
	{
		switch (_weaponEvolution)
		{
		case 0:	
			sprite.spriteName = "sword_01";		
			sprite.transform.localPosition = new Vector3 (-24, 0, 0);
			break;
		case 1:	
			sprite.spriteName = "sword_02";		
			sprite.transform.localPosition = new Vector3 (-24, 0, 0);
			break;
		case 2:	
			sprite.spriteName = "sword_03";		
			sprite.transform.localPosition = new Vector3 (-24, 0, 0);
			break;
		case 3:	
			sprite.spriteName = "sword_04";		
			sprite.transform.localPosition = new Vector3 (-24, 0, 0);
			break;
		case 4:	
			sprite.spriteName = "sword_05";		
			sprite.transform.localPosition = new Vector3 (-25, 2, 0);
			break;
		case 5:	
			sprite.spriteName = "sword_06";		
			sprite.transform.localPosition = new Vector3 (-25, 2, 0);
			break;
		case 6:	
			sprite.spriteName = "sword_07";		
			sprite.transform.localPosition = new Vector3 (-25, 2, 0);
			break;
		case 7:	
			sprite.spriteName = "sword_08";		
			sprite.transform.localPosition = new Vector3 (-25, 2, 0);
			break;
		case 8:	
			sprite.spriteName = "sword_09";		
			sprite.transform.localPosition = new Vector3 (-25, 2, 0);
			break;
		case 9:	
			sprite.spriteName = "sword_10";		
			sprite.transform.localPosition = new Vector3 (-26, 4, 0);
			break;
		case 10:
			sprite.spriteName = "sword_11";		
			sprite.transform.localPosition = new Vector3 (-26, 4, 0);
			break;
		case 11:
			sprite.spriteName = "sword_12";		
			sprite.transform.localPosition = new Vector3 (-27, 4, 0);
			break;
		case 12:
			sprite.spriteName = "sword_13";		
			// From level 12 on, the offsets use fractional values and no longer change in even
			// steps.
			sprite.transform.localPosition = new Vector3 (-25.4f, 2.7f, 0);
			break;
		case 13:
			sprite.spriteName = "sword_14";		
			sprite.transform.localPosition = new Vector3 (-30.7f, 7.5f, 0);
			break;

		case 14:
			sprite.spriteName = "sword_15";
			sprite.transform.localPosition = new Vector3(-30.7f, 7.5f, 0);
			break;

		case 15:
			sprite.spriteName = "sword_16";
			sprite.transform.localPosition = new Vector3(-31.3f, 8.3f, 0);
			break;

		case 16:
			sprite.spriteName = "sword_17";
			sprite.transform.localPosition = new Vector3(-31.3f, 8.3f, 0);
			break;

		case 17:
			sprite.spriteName = "sword_18";
			sprite.transform.localPosition = new Vector3(-28.4f, 4.1f, 0);
			break;

		case 18:
			sprite.spriteName = "sword_19";
			sprite.transform.localPosition = new Vector3(-31.3f, 6.7f, 0);
			break;

		case 19:
			sprite.spriteName = "sword_20";
			sprite.transform.localPosition = new Vector3(-30.7f, 6.3f, 0);
			break;
		}
	}

	/// <summary>
	/// Upgrade levels map to pickaxe sprites in bands of three. Levels 0 to 2 use pickax00 and 3 to
	/// 5 use pickax01, continuing up to 12 to 14 with pickax04; for example, level 7 gives
	/// pickax02.
	/// </summary>
	public static void SetWorkerSpriteName_PICKAXE(int _workerUpgrade, UISprite sprite)
	{//pickax00, 01, 02, 03, 04, 05
		switch (_workerUpgrade)
		{
		case 0:	sprite.spriteName = "pickax00";		break;
		case 1:	sprite.spriteName = "pickax00";		break;
		case 2:	sprite.spriteName = "pickax00";		break;
		case 3:	sprite.spriteName = "pickax01";		break;
		case 4:	sprite.spriteName = "pickax01";		break;
		case 5:	sprite.spriteName = "pickax01";		break;
		case 6:	sprite.spriteName = "pickax02";		break;
		case 7:	sprite.spriteName = "pickax02";		break;
		case 8:	sprite.spriteName = "pickax02";		break;
		case 9:	sprite.spriteName = "pickax03";		break;
		case 10:sprite.spriteName = "pickax03";		break;
		case 11:sprite.spriteName = "pickax03";		break;
		case 12:sprite.spriteName = "pickax04";		break;
		case 13:sprite.spriteName = "pickax04";		break;
		case 14:sprite.spriteName = "pickax04";		break;
		// Only level 15 uses pickax05. This matches the upgrade value at which UIWorkerList
		// switches to evolution, and any higher value leaves the sprite unchanged.
		case 15:sprite.spriteName = "pickax05";		break;
		}
	}
}
