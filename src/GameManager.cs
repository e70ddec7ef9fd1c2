/*
 * Resets a run to its starting state. Start records the starting positions of the platform
 * generator and the player, and both restart paths restore them. Both paths deactivate every
 * active object that carries PlatformDestroyer, set timeScale back to 1 and zero the score.
 * RestartGame resets at once and also restores the player's speeds, milestones and input flags.
 * RestartGameCo marks the player dead, freezes time for two real seconds and then resets, leaving
 * speed and input untouched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public Transform platformGenerator;
    private Vector3 platformStartPoint;
    public PlayerController player;
    private Vector3 playerStartPoint;
    private ScoreManager sc;
    private PlatformDestroyer[] objectList;
    // Use this for initialization
    void Start()
    {
        platformStartPoint = platformGenerator.position;
        playerStartPoint = player.transform.position;
        sc = FindObjectOfType<ScoreManager>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void RestartGame()
    {
        // FindObjectsOfType returns only active objects, so pooled objects that are already
        // inactive are skipped.
        objectList = FindObjectsOfType<PlatformDestroyer>();
        for (int i = 0; i < objectList.Length; i++)
        {
            objectList[i].gameObject.SetActive(false);
        }
        player.deathScreen.gameObject.SetActive(false);
        player.transform.position = playerStartPoint;
        player.slideBtn = false;
        player.jumpBtn = false;
        player.jumpBtnDown = false;
        player.moveSpeed = player.moveSpeedOriginal;
        player.speedMilestoneCount = player.milestoneCountOriginal;
        player.speedIncreaseMilestone = player.speedIncreaseMilestoneOriginal;
        platformGenerator.position = platformStartPoint;
        player.isDead = false;
        // This is also reached from the pause screen, where timeScale was set to 0, so it must be
        // restored here.
        Time.timeScale = 1;
        sc.scoreCount = 0f;
        sc.scoreIncreasing = true;
    }

    public IEnumerator RestartGameCo()
    {
        player.isDead = true;
        Time.timeScale = 0;
        // A realtime wait is needed because timeScale is 0, and a scaled wait would never finish.
        yield return new WaitForSecondsRealtime(2f);
        objectList = FindObjectsOfType<PlatformDestroyer>();
        for (int i = 0; i < objectList.Length; i++)
        {
            objectList[i].gameObject.SetActive(false);
        }
        player.transform.position = playerStartPoint;
        platformGenerator.position = platformStartPoint;

        player.gameObject.SetActive(true);
        player.isDead = false;

        Time.timeScale = 1;
        sc.scoreCount = 0f;
        sc.scoreIncreasing = true;
    }
}
