using UnityEngine;

public class playAds : MonoBehaviour {

    // Use this for initialization
	void Start () {
    }

    public void inter()
    {
    }
}
