/*
 * Spawns a random obj prefab here, then invokes Spawn again after a random spawnMin–spawnMax
 * second delay, so spawning repeats.
 */
using UnityEngine;

public class spawnScript : MonoBehaviour {

	public GameObject[] obj;
	
	public float spawnMin = 1f;
	public float spawnMax = 2f;

	// Use this for initialization
	void Start () {

		Spawn ();
	}

	void Spawn ()
	{
		Instantiate (obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);
		Invoke ("Spawn", Random.Range (spawnMin, spawnMax));
	}

}
