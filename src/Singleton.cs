using UnityEngine;

/// <summary>
/// Singleton base, shared by the sound players and PluginMng: the first instance survives
/// scene loads, a later one loses only this component, and Instance finds one in the scene or makes
/// one on demand.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T _instance;

    protected void Awake()
    {
        if (_instance == null)
        {
            _instance = (T)this;
            DontDestroyOnLoad(gameObject);
        }
        else if (_instance != this)
        {
            Debug.LogWarning("A singleton already exists! Destroying new one.");
            Destroy(this);
        }
    }

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    Debug.Log(typeof(T).Name + " Instance Create");
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return _instance;
        }
    }
}
