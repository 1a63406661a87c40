using UnityEngine;

public class kills : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Destroys this object two seconds after it starts.
        Invoke("kill", 2f);
	}

    public void kill()
    {
        Destroy(gameObject);
    }
}
