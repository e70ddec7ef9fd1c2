using UnityEngine;

public class GreenIslandGenerator : MonoBehaviour {

	public ObjectPooler greenIsland;

	public void SpawnGreenIsland (Vector3 startPoisition) {
        GameObject cloud = greenIsland.GetPooledObject();
        cloud.transform.position = startPoisition;
        cloud.SetActive(true);
	}
}
