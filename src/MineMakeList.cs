/*
 * Holds the labels and per-row sprites of the ore making list, plus two static tables of 20
 * entries each: a make cost per ore rising from 2000 to 1460000000, and a make time per ore rising
 * from 1 to 76.
 */
using UnityEngine;

public class MineMakeList : MonoBehaviour
{
    public UILabel lbl_OreTitle;

    public UILabel lbl_OreMakeCost;

    public UILabel lbl_OreMakeTime;

    public UISprite[] sprite_ListBG = new UISprite[20];

    public UISprite[] sprite_OreIcon = new UISprite[20];

    public UILabel[] lbl_OreName = new UILabel[20];

    public static long[] l_OreMakeCost = new long[]
    {
        2000L,
        5000L,
        18000L,
        47000L,
        92000L,
        178000L,
        359000L,
        680000L,
        1430000L,
        2700000L,
        5330000L,
        10700000L,
        18900000L,
        35700000L,
        67200000L,
        121300000L,
        212000000L,
        387000000L,
        776000000L,
        1460000000L
    };

    /// <summary>
    /// Entries follow the same row order as l_OreMakeCost, so the two tables must keep equal
    /// lengths when ores are added.
    /// </summary>
    public static int[] i_OreMakeTime = new int[]
    {
        1,
        3,
        5,
        7,
        10,
        13,
        16,
        20,
        24,
        28,
        32,
        36,
        41,
        46,
        51,
        56,
        61,
        66,
        71,
        76
    };

    private void OnEnable()
    {
        this.initMineMakeList();
    }

    private void initMineMakeList()
    {
    }
}
