/*
 * Highlights one row of the list: a click, or enabling the button whose Index is 1, resets every
 * background sprite to list_bg and marks the row at Index - 1 as list_sellected.
 */
using System;
using UnityEngine;

public class MineMakeBTN : MonoBehaviour
{
    public int Index;

    public MineMakeList _mineMakeList;

    private void OnEnable()
    {
        if (this.Index == 1)
        {
            this.SetClick(1);
        }
    }

    private void OnClick()
    {
        this.SetClick(this.Index);
    }

    /// <summary>
    /// The argument is not read, because the row comes from the Index field, which must lie between
    /// 1 and the length of sprite_ListBG.
    /// </summary>
    private void SetClick(int _Index)
    {
        this.lstSelect();
    }

    private void lstSelect()
    {
        for (int i = 0; i < this._mineMakeList.sprite_ListBG.Length; i++)
        {
            this._mineMakeList.sprite_ListBG[i].spriteName = "list_bg";
        }
        this._mineMakeList.sprite_ListBG[this.Index - 1].spriteName = "list_sellected";
    }
}
