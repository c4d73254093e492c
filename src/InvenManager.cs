/*
 * Maps craft item indices 1 to 40 to a sprite name and a two-line display name, and keeps a static
 * list of spawned craft item GameObjects that can be destroyed and emptied. Both lookups are
 * static and accept the same index range, so one index picks a matching sprite and label. Any
 * other index gives an empty string from both. The list is static, so every InvenManager instance
 * shares the same entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class InvenManager : MonoBehaviour
{    
    public GameObject g_listItem;
    public Transform t_Parent;

	private void OnEnable()
	{
    }

	private void SetList()
	{
        // Walks the shared list by index and destroys each object. Unity performs the actual
        // destruction later in the frame, so the list entries stay valid during the loop.
        for(int i =0; i<lst_CraftItem.Count ; i++)
        {
            Destroy(lst_CraftItem[i]);
        }
        // Destroy does not remove entries from the list, so clearing is needed. Without it, the
        // list would keep references to destroyed objects on the next pass.
        lst_CraftItem.Clear();
	}
    /// <summary>
    /// Static, so it outlives any single InvenManager and is shared by all of them.
    /// </summary>
    public static List<GameObject> lst_CraftItem = new List<GameObject>();

    public static string GetCraftItemSpriteName(int index)
    {
        // Index n from 1 to 40 gives bossitem_ followed by n as two digits. For example, 7 gives
        // bossitem_07 and 40 gives bossitem_40.
        switch(index)
        {
            case 1: return "bossitem_01";
            case 2: return "bossitem_02";
            case 3: return "bossitem_03";
            case 4: return "bossitem_04";
            case 5: return "bossitem_05";
            case 6: return "bossitem_06";
            case 7: return "bossitem_07";
            case 8: return "bossitem_08";
            case 9: return "bossitem_09";
            case 10: return "bossitem_10";
            case 11: return "bossitem_11";
            case 12: return "bossitem_12";
            case 13: return "bossitem_13";
            case 14: return "bossitem_14";
            case 15: return "bossitem_15";
            case 16: return "bossitem_16";
            case 17: return "bossitem_17";
            case 18: return "bossitem_18";
            case 19: return "bossitem_19";
            case 20: return "bossitem_20";
            case 21: return "bossitem_21";
            case 22: return "bossitem_22";
            case 23: return "bossitem_23";
            case 24: return "bossitem_24";
            case 25: return "bossitem_25";
            case 26: return "bossitem_26";
            case 27: return "bossitem_27";
            case 28: return "bossitem_28";
            case 29: return "bossitem_29";
            case 30: return "bossitem_30";
            case 31: return "bossitem_31";
            case 32: return "bossitem_32";
            case 33: return "bossitem_33";
            case 34: return "bossitem_34";
            case 35: return "bossitem_35";
            case 36: return "bossitem_36";
            case 37: return "bossitem_37";
            case 38: return "bossitem_38";
            case 39: return "bossitem_39";
            case 40: return "bossitem_40";
            // Zero, negative numbers and values above 40 all land here, so callers get an empty
            // string and no exception.
            default: return string.Empty;
        }
    }

    public static string GetCraftItemName(int index)
    {
        // Each name is a rarity word, a newline, then the item name. Indices 1–20 and 21–40 list
        // the same twenty items in the same order, so n and n+20 differ only in their first line.
        switch (index)
        {
            case 1: return "일반\n슬라임젤리";
            case 2: return "일반\n버섯뿔";
            case 3: return "일반\n성난꽃씨앗";
            case 4: return "일반\n허니비꿀";
            case 5: return "일반\n나뭇가지";
            case 6: return "일반\n조개껍데기";
            case 7: return "일반\n붕어비늘";
            case 8: return "일반\n해파리촉수";
            case 9: return "일반\n집게발";
            case 10: return "일반\n상어이빨";
            case 11: return "일반\n양초";
            case 12: return "일반\n여우꼬리";
            case 13: return "일반\n피닉스깃털";
            case 14: return "일반\n골렘파편";
            case 15: return "일반\n뚱신의뿔";
            case 16: return "일반\n유령헝겊";
            case 17: return "일반\n박쥐날개";
            case 18: return "일반\n호박조각";
            case 19: return "일반\n뱀혀";
            case 20: return "일반\n서큐버스뿔";
            case 21: return "레어\n슬라임젤리";
            case 22: return "레어\n버섯뿔";
            case 23: return "레어\n성난꽃씨앗";
            case 24: return "레어\n허니비꿀";
            case 25: return "레어\n나뭇가지";
            case 26: return "레어\n조개껍데기";
            case 27: return "레어\n붕어비늘";
            case 28: return "레어\n해파리촉수";
            case 29: return "레어\n집게발";
            case 30: return "레어\n상어이빨";
            case 31: return "레어\n양초";
            case 32: return "레어\n여우꼬리";
            case 33: return "레어\n피닉스깃털";
            case 34: return "레어\n골렘파편";
            case 35: return "레어\n뚱신의뿔";
            case 36: return "레어\n유령헝겊";
            case 37: return "레어\n박쥐날개";
            case 38: return "레어\n호박조각";
            case 39: return "레어\n뱀혀";
            case 40: return "레어\n서큐버스뿔";
            // Indices outside 1–40 return an empty label, which matches the empty sprite name from
            // the lookup above.
            default: return string.Empty;
        }
    }
}
