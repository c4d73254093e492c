/*
 * Holds the label, optional sprite and scale tween that ObjectPool's image-label methods fill in.
 */
using UnityEngine;

public class pool_child : MonoBehaviour
{
    public UILabel lbl_chilText;
    public UISprite sprite_Image;

    public TweenScale _tweenScale;
}
