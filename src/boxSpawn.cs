/*
 * Spawns the box prefab here by chance once per second.
 */
using UnityEngine;

public class boxSpawn : MonoBehaviour {
    public GameObject box;
	// Use this for initialization
	void Start () {
        InvokeRepeating("spawn", 1, 1);
        
	}

    public void spawn()
    {
        // Range excludes 5, so each tick has a one-in-four chance.
        int roll = Random.Range(1, 5);

        if (roll == 3)
        {
            Instantiate(box, transform.position, Quaternion.identity);
        }

    }
}
