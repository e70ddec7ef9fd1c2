using UnityEngine;

public class GreenIslandGenerator : MonoBehaviour {

	public ObjectPooler greenIsland;

	public void SpawnGreenIsland (Vector3 startPosition) {
        GameObject cloud = greenIsland.GetPooledObject();
        cloud.transform.position = startPosition;
        cloud.SetActive(true);
	}
}
