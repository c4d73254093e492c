/*
 * Holds references to left and right arm pivot transforms and has no behavior.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    public Transform _pivot_Left_arm;
    public Transform _pivot_RIght_arm;
}
