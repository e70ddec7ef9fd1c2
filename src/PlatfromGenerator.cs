/*
 * Builds the level ahead of the player, using its own position as the build cursor that
 * GameManager resets on restart. Whenever the cursor is behind generationPoint, it steps right by
 * one platform width, activates a pooled platform there and spawns clouds. It then may add black
 * grass, a green island or a black island, each with three pickups. Each extra starts one platform
 * width past the new platform plus a random 0–4 units.
 */
using UnityEngine;

public class PlatfromGenerator : MonoBehaviour {

    public GameObject thePlatform;
    public Transform generationPoint;
    private float platformWidth;
    public ObjectPooler theObjectPool;

    public float deadlyGrassChance;
    private BlackGrassGenerator bcg;
    public CloudGenerator clg1, clg2, clg3, clg4;
    GreenIslandGenerator gig;
    BlackIslandGenerator big;
    CoinGenerator cg;

	// Use this for initialization
	void Start () {
        // The width comes from the prefab's BoxCollider2D, so consecutive platforms sit edge to
        // edge.
        platformWidth = thePlatform.GetComponent<BoxCollider2D>().size.x;
        bcg = FindObjectOfType<BlackGrassGenerator>();
        gig = FindObjectOfType<GreenIslandGenerator>();
        big = FindObjectOfType<BlackIslandGenerator>();
        cg = FindObjectOfType<CoinGenerator>();
    }

    // Update is called once per frame
    void Update () {

        // At most one platform is added per frame, so closing a large gap to generationPoint takes
        // several frames.
        if(transform.position.x < generationPoint.position.x) {

            //set the platforms position
            transform.position = new Vector3(transform.position.x + platformWidth, transform.position.y, transform.position.z);

            GameObject newPlatform = theObjectPool.GetPooledObject();
            newPlatform.transform.position = transform.position;
            newPlatform.transform.rotation = transform.rotation;
            newPlatform.SetActive(true);
            // Clouds are spawned on every step, whichever branch below runs.
            makeClouds(transform.position, platformWidth);

            //spawn either that or the green island
            if (Random.Range(0f, 100f) < deadlyGrassChance)
            {
                // This branch runs deadlyGrassChance percent of the time. The grass sits 0.65
                // above the row, and its pickups sit 0.6 above the grass.
                Vector3 pickPos = new Vector3(transform.position.x + platformWidth + Random.Range(0f, 4f), transform.position.y + 0.65f, transform.position.z); //z remains the same since we are a 2d platformer

                bcg.SpawnBlack(pickPos);
                cg.SpawnMultiple(pickPos, 0.6f);
            }
            else if (Random.Range(0f, 100f) <= 50f)
            {
                // Green islands sit 1.5–2 units up, and their pickups go 0.5 below or above at
                // even odds.
                Vector3 pickPos = new Vector3(transform.position.x + platformWidth + Random.Range(0f, 4f), transform.position.y + Random.Range(1.5f, 2f), transform.position.z);
                gig.SpawnGreenIsland(pickPos);
                if (Random.Range(0f, 100f) <= 50f) { 
                    cg.SpawnMultiple(pickPos, -0.5f);
                }
                else
                {
                    cg.SpawnMultiple(pickPos, 0.5f);
                }
            }
            //INFO green and black should not be spawned simultanously
            else if (Random.Range(0f, 100f) < 80f) {
                // This runs only when both earlier rolls fail. With deadlyGrassChance 20: 80% ×
                // 50% = 40% remain, so 32% of steps get a black island 1–1.5 up and 8% get nothing
                // extra.
                Vector3 pickPos = new Vector3(transform.position.x + platformWidth + Random.Range(0f, 4f), transform.position.y + Random.Range(1f, 1.5f), transform.position.z);
                big.SpawnBlackIsland(pickPos);
                if (Random.Range(0f, 100f) <= 50f) {
                    cg.SpawnMultiple(pickPos, -0.5f);
                }
                else
                {
                    cg.SpawnMultiple(pickPos, 0.5f);
                }
            }
        }
    }

    /// <summary>
    /// Spawns one cloud from each of the four generators, each up to 5 units past the next platform
    /// and 1–3 units above it, at z offsets 2, 3, 4 and 5 so the clouds layer at separate depths.
    /// </summary>
    private void makeClouds(Vector3 clPos, float platformWidth)
    {
         //create clouds randomly around the platform newly generated
        if (Random.Range(0f, 100f) < 100f)
        {
            // The platformWidth parameter hides the field, but callers pass the same value.
            clg1.SpawnCloud(new Vector3
                (clPos.x + platformWidth + Random.Range(0f, 5f),
                clPos.y +
                    Random.Range(1f, 3f),
                clPos.z + 2f));
        }

        if (Random.Range(0f, 100f) < 100f)
        {
            clg2.SpawnCloud(new Vector3
                (clPos.x + platformWidth + Random.Range(0f, 5f),
                clPos.y +
                    Random.Range(1f, 3f),
                clPos.z + 3f));
        }

        if (Random.Range(0f, 100f) < 100f) {
            clg3.SpawnCloud(new Vector3
                (clPos.x + platformWidth + Random.Range(0f, 5f),
                clPos.y +
                    Random.Range(1f, 3f),
                clPos.z + 4f));
        }

        if (Random.Range(0f, 100f) < 100f) {
            clg4.SpawnCloud(new Vector3
                (clPos.x + platformWidth + Random.Range(0f, 5f),
                clPos.y +
                    Random.Range(1f, 3f),
                clPos.z + 5f));
        }
    }
}
