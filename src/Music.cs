/*
 * Keeps the first music object alive across scene loads and destroys any later duplicates on
 * start.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public static GameObject obj;
    void Start()
    {
        if (obj == null)
        {
            obj = gameObject;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
