/*
 * Exposes the two item counts as static properties backed by EncryptedPlayerPrefs, so every read
 * and write goes straight to storage. Game.SetEvolSt and Game.SetDemonEye change these counts and
 * floor them at zero.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    public static int EVOLSTONE_COUNT_01
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("EVOLSTONE_COUNT_01");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("EVOLSTONE_COUNT_01", value);
        }
    }

    public static int DEMONEYE_COUNT_01
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("DEMONEYE_COUNT_01");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("DEMONEYE_COUNT_01", value);
        }
    }
}
