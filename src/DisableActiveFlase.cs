/*
 * Deactivates this component's GameObject whenever the component itself gets disabled.
 */
using UnityEngine;

public class DisableActiveFlase : MonoBehaviour
{
    private void OnDisable()
    {
        gameObject.SetActive(false);
    }
}
