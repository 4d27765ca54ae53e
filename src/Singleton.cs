using UnityEngine;

/// <summary>
/// Instance is the live component of type T in the scene.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

    public static T Instance
    {
        get
        {
            return FindObjectOfType<T>();
        }
    }
}
