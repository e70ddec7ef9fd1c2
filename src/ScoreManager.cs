/*
 * Accumulates score over time while scoreIncreasing is set, keeps the best score in PlayerPrefs
 * under bestScore, and shows both rounded. addPoints adds a bonus and shows it as +N text that
 * fades as Update lowers its alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	public Text scoreText; 
	public Text bestText;
	public float scoreCount;
	public float bestScoreCount;
	public float pointsPerSecond;

	public bool scoreIncreasing;

	public Text addedPointsText;
	private float alpha;
	private bool fade;

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey("bestScore")){
			bestScoreCount = PlayerPrefs.GetFloat ("bestScore");
		}

		scoreIncreasing = true;

		fade = true;

	}
	
	// Update is called once per frame
	void Update () {

		if (scoreIncreasing) {
			scoreCount += pointsPerSecond * Time.deltaTime;
		}

		// The best score is written to PlayerPrefs on every frame the current score exceeds it.
		if(scoreCount > bestScoreCount){

			bestScoreCount = scoreCount;

			PlayerPrefs.SetFloat ("bestScore", bestScoreCount);

		}

		scoreText.text = "Score: " + Mathf.Round (scoreCount);
		bestText.text = "Best: " + Mathf.Round (bestScoreCount);

		//this is fade control
		alpha -= 0.01f;
		// Alpha drops 0.01 per frame, so after FadeText resets it to 1 the text fades over about
		// 100 frames.
		Color c;
		c.a = alpha;
		c.r = 255;
		c.g = 255;
		c.b = 255;

		addedPointsText.color = c;
	}

	public void addPoints(int points)
	{

		addedPointsText.text = "+" + points;

		scoreCount = (scoreCount + points);

		//this is fadecontrol
		FadeText();
	}

	public void FadeText()
	{
		alpha = 1f;
		Color c;
		c.a = alpha;
		c.r = 255;
		c.g = 255;
		c.b = 255;

		addedPointsText.color = c;
	}
}
