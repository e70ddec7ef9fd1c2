/*
 * Takes a free island from the assigned pool, moves it to the given position and activates it.
 */
using UnityEngine;

public class BlackIslandGenerator : MonoBehaviour {

	public ObjectPooler blackIsland;
	
	public void SpawnBlackIsland (Vector3 startPosition) {
        GameObject island = blackIsland.GetPooledObject();
        island.transform.position = startPosition;
        island.SetActive(true);
	}
}
