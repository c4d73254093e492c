/*
 * Holds inspector-assigned labels and a sprite for the floor mine panel, with no logic of its own.
 */
using UnityEngine;

public class UIFloorMineManager : MonoBehaviour
{

    public UISprite sprite_CurrentOre;

    public UILabel lbl_CurrentOre;
    public UILabel lbl_FloorMineName;
    public UILabel lbl_FloorMineLevel;
    public UILabel lbl_FloorMineUpPrice;
}
