/*
 * When any collider enters the trigger, the race HUD is swapped for the level-complete screen and
 * the current drift score is shown. In mode 2 the score is also stored as the snow-lap best if it
 * is higher. A coroutine then reveals the score panel and a pass or try-again panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class FinishLine3 : MonoBehaviour {
	public GameObject CanvasControls;
	public GameObject MiniMap;
	public GameObject LevelComplete;
	public GameObject Timeleft;
	public int calculateDrift;
	public Text text;
	public GameObject DriftScoreOnLevelComplete;
	public GameObject levelCompleteOnConditionPanel;
	public GameObject TryAgainPanel;


	void OnTriggerEnter(Collider other)
	{
		print ("Check Point 3 completed");
		CanvasControls.SetActive (false);
		MiniMap.SetActive (false);
		LevelComplete.SetActive (true);
		Timeleft.SetActive (false);	
		// The coroutine runs only up to its first wait here, so the panels appear 4 and 6 seconds
		// later, after the text below is set.
		StartCoroutine (driftCalculatingTime ());
		text.text = "   " + calculateDrift;
		// Mode 2 is what the menu's time-trial button saves. In any other mode the stored best is
		// left unchanged, and a missing key reads as 0.
		if (calculateDrift > PlayerPrefs.GetInt("TotalScoreSnowlap") && PlayerPrefs.GetInt("Mode") ==2)
		{
			PlayerPrefs.SetInt("TotalScoreSnowlap", calculateDrift);
			PlayerPrefs.Save();
		}
	}

	void Update()
	{
		// Copied every frame from the shared static score, so the trigger uses the value from the
		// latest frame.
		calculateDrift = StuntDetect.bestmyscore;

	}

	IEnumerator driftCalculatingTime() {
		yield return new WaitForSeconds (4);
		DriftScoreOnLevelComplete.SetActive (true);
		MoodyShowAds.ShowBanner ();
		yield return new WaitForSeconds (2);
		// 100 is the pass mark: a score of 100 shows the complete panel, and 99 shows try again.
		if (calculateDrift >= 100) 
		{
			levelCompleteOnConditionPanel.SetActive (true);
			MoodyShowAds.ShowInterstitial ();
		} 
		else 
		{
			TryAgainPanel.SetActive (true);
			MoodyShowAds.ShowInterstitial ();
		}

	}
}
