/*
 * Takes a free object from the assigned pool, moves it to the given position and activates it.
 */
using UnityEngine;

public class BlackGrassGenerator : MonoBehaviour {

    public ObjectPooler blackPool;

	public void SpawnBlack (Vector3 startPosition) {
        GameObject blackGrass = blackPool.GetPooledObject();
        blackGrass.transform.position = startPosition;
        blackGrass.SetActive(true);
	}
}
