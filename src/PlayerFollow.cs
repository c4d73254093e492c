/*
 * Every frame, copies _player's local position and _player_child's local rotation onto this
 * object's local transform.
 */
using UnityEngine;

public class PlayerFollow : MonoBehaviour
{
    public Transform _player;
    public Transform _player_child;

    Transform this_Transform;

    void Start()
    {
        this_Transform = transform;
    }


    void Update()
    {
        this_Transform.localPosition = _player.localPosition;
        this_Transform.localEulerAngles = _player_child.localEulerAngles;
    }
}
