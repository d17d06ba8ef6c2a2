/*
 * Counts TimeLeft down each frame and shows it rounded. Below 20 seconds it shows a warning
 * object, and below zero it shows the game-over panel and an interstitial, then pauses the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeRemaining : MonoBehaviour
{
    public float TimeLeft = 60f;
    public GameObject gameOverPanel;
    public Text text;
    public GameObject time20;

    // Update is called once per frame
    void Update()
    {
        TimeLeft -= Time.deltaTime;
        text.text = " " + Mathf.Round(TimeLeft);
        if (TimeLeft < 20)
        {
            time20.SetActive(true);
            
        }
        if (TimeLeft < 0)
        {
            gameOverPanel.SetActive(true);
            MoodyShowAds.ShowInterstitial();
            
            TimeLeft = Time.deltaTime;
            // With timeScale at 0, deltaTime is 0, so the countdown stops here.
            Time.timeScale = 0f;
        }
    }
}
