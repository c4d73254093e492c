using UnityEngine;

#pragma warning disable CS0108
public class DisableActiveFlase : MonoBehaviour
{
    /// <summary>
    /// Unity calls this when the component is disabled, so the object follows.
    /// </summary>
    private void OnDisable()
    {
        gameObject.SetActive(false);
    }
}
#pragma warning restore CS0108
