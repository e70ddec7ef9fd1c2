/*
 * Spawns scoring pickups by drawing one of six pools at random for each pickup; SpawnMultiple lays
 * three of them in a row, one unit apart, all at the same height offset.
 */
using UnityEngine;

public class CoinGenerator : MonoBehaviour {
    
    public ObjectPooler bronze, silver, gold, blue, green, purple;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void SpawnMultiple(Vector3 pickPos, float offsetY)
    {
        SpawnPickup(pickPos, 0f, offsetY);
        SpawnPickup(pickPos, 1f, offsetY);
        SpawnPickup(pickPos, -1f, offsetY);
    }

    public void SpawnPickup(Vector3 pickPos, float offsetX, float offsetY) {
        GameObject pickup;
        // Each branch rolls again, so the odds chain: bronze 60%, silver 40%×50% = 20%, gold
        // 20%×40% = 8%, blue 12%×30% = 3.6%, green 8.4%×20% ≈ 1.7%, purple ≈ 0.7%, and the
        // remaining ≈ 6% falls back to bronze.
        if (Random.Range(0f, 100f) < 60f)
        {
            pickup = bronze.GetPooledObject();
        }
        else if (Random.Range(0f, 100f) < 50f)
        {
            pickup = silver.GetPooledObject();
        }
        else if (Random.Range(0f, 100f) < 40f)
        {
            pickup = gold.GetPooledObject();
        }
        else if (Random.Range(0f, 100f) < 30f)
        {
            pickup = blue.GetPooledObject();
        }
        else if (Random.Range(0f, 100f) < 20f)
        {
            pickup = green.GetPooledObject();
        }
        else if (Random.Range(0f, 100f) < 10f)
        {
            pickup = purple.GetPooledObject();
        }
        else
        {
            pickup = bronze.GetPooledObject();
        }
        // Offsets shift x and y from the given point, and z stays as passed in.
        pickup.transform.position = new Vector3(pickPos.x + offsetX, pickPos.y + offsetY, pickPos.z);
        pickup.SetActive(true);
    }

}
