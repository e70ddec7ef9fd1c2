/*
 * Takes a free island from the assigned pool, moves it to the given position and activates it.
 */
using UnityEngine;

public class GreenIslandGenerator : MonoBehaviour {

	public ObjectPooler greenIsland;

	public void SpawnGreenIsland (Vector3 startPosition) {
        GameObject island = greenIsland.GetPooledObject();
        island.transform.position = startPosition;
        island.SetActive(true);
	}
}
