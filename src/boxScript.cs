using UnityEngine;

public class boxScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Counts a box as fallen once it drops below y = -6, then destroys it.
        if (gameObject.transform.position.y < -6)
        {
            GameObject.Find("gameControl").GetComponent<gameScript>().addone();
            Destroy(gameObject);
        }
	}
}
