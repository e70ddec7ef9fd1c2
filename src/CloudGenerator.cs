/*
 * Takes a free cloud from the assigned pool, places it at the given position and activates it.
 */
using UnityEngine;

public class CloudGenerator : MonoBehaviour {

    public ObjectPooler cloudPool;

	public void SpawnCloud (Vector3 startPosition) {
        GameObject cloud = cloudPool.GetPooledObject();
        cloud.transform.position = startPosition;
        cloud.SetActive(true);
	}
}
