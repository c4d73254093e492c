/*
 * Reuses a fixed set of pre-placed objects as a ring buffer. Each ObjectMake method takes the slot
 * at iObjectCount, restarts and positions it, and advances the cursor, wrapping to 0 once it
 * reaches m_iObjectMaxCount. All methods share that one cursor, so mixed calls continue the same
 * rotation, and the oldest object is reused even if it is still showing. The label variants also
 * rewind the object's tweens and write text or colours into a UILabel; the image variants do this
 * through the object's pool_child component.
 */
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
    /// <summary>
    /// Number of slots in rotation, which must not exceed the length of g_Object. With 3, for
    /// example, the cursor visits 0, 1, 2, 0, 1 and so on.
    /// </summary>
    public int m_iObjectMaxCount;

    private int iObjectCount;
    /// <summary>
    /// Scratch reference that each ObjectMake_DAMAGELABEL call reassigns.
    /// </summary>
    private UILabel lbl_UpLabel;

    public GameObject[] g_Object = new GameObject[50];

    /// <summary>
    /// Moves only the Y of the local position and keeps X and Z. It then switches the object off
    /// and on so its enable logic and effects start again.
    /// </summary>
    public void ObjectMake_ENABLE(float Reset_PosY)
    {
        GameObject _Object = g_Object[iObjectCount];

        if (_Object != null)
        {
            _Object.transform.localPosition = new Vector3(_Object.transform.localPosition.x, Reset_PosY, _Object.transform.localPosition.z);
            _Object.SetActive(false);
            _Object.SetActive(true);
        }

        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }
    }

    public void ObjectMake_ITEM(Vector3 makePos, bool isLocal)
    {
        GameObject _Object = g_Object[iObjectCount];

        if (_Object != null)
        {
            // Reactivates a child named Sprite, so the pooled object needs such a child. Only the
            // slot itself is checked for null.
            _Object.transform.Find("Sprite").gameObject.SetActive(true);
            _Object.SetActive(false);
            _Object.SetActive(true);
        }

        // isLocal picks the space: localPosition is relative to the parent, while position is in
        // world space.
        if (_Object != null && isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else if (_Object != null)
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }


        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }
    }

    public void ObjectMake(Vector3 makePos, bool isLocal)
    {
        GameObject _Object = g_Object[iObjectCount];

        if (_Object != null)
        {
            _Object.SetActive(false);
            _Object.SetActive(true);
        }

        if (_Object != null && isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else if (_Object != null)
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }


        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }
    }

    /// <summary>
    /// Requires the slot to be filled, because it uses the object without a null check. It also
    /// sets the rotation as local Euler angles.
    /// </summary>
    public void ObjectMake(Vector3 makePos, bool isLocal, Vector3 makeRot)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(false);
        _Object.SetActive(true);

        if (isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        _Object.transform.localEulerAngles = makeRot;

        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }
    }

    /// <summary>
    /// Shows a floating number. It positions the slot, advances the cursor, then restarts the alpha
    /// and position tweens and writes damage into a label. The object is only activated, not
    /// switched off first, so the explicit tween resets are what replay the animation.
    /// </summary>
    public void ObjectMake_DAMAGELABEL(Vector3 makePos,string damage, string LabelName, bool isLocal, bool isScale)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(true);
        if (isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }

        {
            TweenAlpha _Tween = _Object.GetComponent<TweenAlpha>();
            {
                _Tween.enabled = true;
                _Tween.ResetToBeginning();
            }

            TweenPosition _Tween2 = _Object.GetComponent<TweenPosition>();
            // Setting from and to on X and Z to the object's current local position leaves only Y
            // free to move, as the tween is configured. The label therefore rises or falls from
            // the point where it was placed.
            _Tween2.from.x = _Object.transform.localPosition.x;
            _Tween2.to.x = _Object.transform.localPosition.x;

            _Tween2.from.z = _Object.transform.localPosition.z;
            _Tween2.to.z = _Object.transform.localPosition.z;

            _Tween2.enabled = true;

            _Tween2.ResetToBeginning();

            // LabelName is only tested for emptiness. Empty means the UILabel sits on the pooled
            // object itself; any other value means a child called Label_damage.
            if (LabelName == string.Empty)
            {
                lbl_UpLabel = _Object.GetComponent<UILabel>();
            }
            else
            {
                lbl_UpLabel = _Object.transform.Find("Label_damage").gameObject.GetComponent<UILabel>();
            }

            // isScale also restarts a TweenScale and gives the label an orange bottom gradient.
            // Otherwise the bottom gradient is white.
            if (isScale)
            {
                _Object.GetComponent<TweenScale>().enabled = true;
                _Object.GetComponent<TweenScale>().ResetToBeginning();

                lbl_UpLabel.gradientBottom = new Color(1f, 0.75f, 0f);
            }
            else
            {
                lbl_UpLabel.gradientBottom = new Color(1f, 1f, 1f);
            }

            // Concatenating with string.Empty turns a null damage value into empty text.
            lbl_UpLabel.text = string.Empty + damage;
        }
    }

    /// <summary>
    /// Activates and places the slot and rewinds its alpha tween without changing any text.
    /// </summary>
    public void ObjectMake_LABEL(Vector3 makePos, bool isLocal)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(true);
        if (isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }

        {
            TweenAlpha _Tween = _Object.GetComponent<TweenAlpha>();
            {
                _Tween.enabled = true;
                _Tween.ResetToBeginning();
            }
        }
    }

    /// <summary>
    /// Switches the slot off and on, then replaces its label text with str.
    /// </summary>
    public void ObjectMake_LABEL(Vector3 makePos, bool isLocal, string str)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(false);
        _Object.SetActive(true);

        if (isLocal)
        {
            _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        else
        {
            _Object.transform.position = new Vector3(makePos.x, makePos.y, makePos.z);
        }
        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }

        {
            TweenAlpha _Tween = _Object.GetComponent<TweenAlpha>();
            {
                _Tween.enabled = true;
                _Tween.ResetToBeginning();
            }

            UILabel _Label = _Object.GetComponent<UILabel>();
            _Label.text = str;
        }
    }

    /// <summary>
    /// Drives a pool_child: it sets the label text and, when an image is present, the sprite name.
    /// The sprite name also picks the style. Cri gives a red label scaled toward 1.8, yellow gives
    /// a yellow label scaled to 1, and any other name resets the label's scale and colours it
    /// white. str_color is applied last, so red or white overrides the colour chosen by the sprite
    /// name, and other values keep it.
    /// </summary>
    public void ObjectMake_LABEL_IMAGE(Vector3 makePos, string str_label, string str_spriteName, string str_color)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(false);
        _Object.SetActive(true);

        _Object.transform.localPosition = new Vector3(makePos.x, makePos.y, makePos.z);

        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }

        {
            pool_child _POOLChild = _Object.GetComponent<pool_child>();
            UILabel _Label = _POOLChild.lbl_chilText;

            _Label.text = str_label;

            if (_POOLChild.sprite_Image != null)
            {
                UISprite _Sprite = _POOLChild.sprite_Image;

                _Sprite.spriteName = str_spriteName;
            }

            if (str_spriteName == "Cri")
            {
                _Label.color = new Color(1, 0, 0);

                _POOLChild._tweenScale.ResetToBeginning();
                _POOLChild._tweenScale.enabled = true;
                _POOLChild._tweenScale.to = new Vector3(1.8f, 1.8f, 1.8f);
            }
            else if (str_spriteName == "yellow")
            {
                _Label.color = new Color(1, 1, 0);

                _POOLChild._tweenScale.ResetToBeginning();
                _POOLChild._tweenScale.enabled = true;
                _POOLChild._tweenScale.to = new Vector3(1, 1, 1);
            }
            else
            {
                _Label.transform.localScale = Vector3.one;

                _Label.color = new Color(1, 1, 1);

                _POOLChild._tweenScale.ResetToBeginning();
                _POOLChild._tweenScale.enabled = true;
                _POOLChild._tweenScale.to = new Vector3(1, 1, 1);
            }

            if (str_color == "red")
            {
                _Label.color = new Color(1, 0, 0);
            }
            else if (str_color == "white")
            {
                _Label.color = new Color(1, 1, 1);
            }
        }
    }
    /// <summary>
    /// Variant without a position, so the slot stays where it was. A Cri sprite name leaves the
    /// label's scale and gradient untouched. Any other name resets the scale to 1 and sets an
    /// orange top gradient.
    /// </summary>
    public void ObjectMake_LABEL_IMAGE(string str_label, string str_spriteName, string str_color)
    {
        GameObject _Object = g_Object[iObjectCount];

        _Object.SetActive(false);
        _Object.SetActive(true);

        iObjectCount++;

        if (iObjectCount >= m_iObjectMaxCount)
        {
            iObjectCount = 0;
        }

        {
            pool_child _POOLChild = _Object.GetComponent<pool_child>();
            UILabel _Label = _POOLChild.lbl_chilText;

            _Label.text = str_label;

            if (_POOLChild.sprite_Image != null)
            {
                UISprite _Sprite = _POOLChild.sprite_Image;

                _Sprite.spriteName = str_spriteName;
            }

            if (str_spriteName == "Cri")
            {
                
            }
            else
            {
                _Label.transform.localScale = Vector3.one;

                _Label.gradientTop = new Color(1, 0.6078431372f, 0);

            }

            if (str_color == "red")
            {
                _Label.color = new Color(1, 0, 0);
            }
            else if (str_color == "white")
            {
                _Label.color = new Color(1, 1, 1);
            }
        }
    }
}
