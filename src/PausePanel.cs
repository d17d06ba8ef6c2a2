/*
 * Pauses the race from the pause button or Escape by showing the pause panel and setting
 * Time.timeScale to 0. Resume, restart and home all set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class PausePanel : MonoBehaviour {
	public GameObject pauePanel1;
	/// <summary>
	/// Static, so it outlives the scene change. MainMenu checks it on Start.
	/// </summary>
	public static int backHome=0;

	// Use this for initialization
	void  Start()
	{}
	public void onClickPausebtn()
	{
		pauePanel1.SetActive (true);
		MoodyShowAds.ShowStartApp ();
		MoodyShowAds.ShowBanner ();
		Time.timeScale = 0;

	}
	public void Onclickresumebtn()
	{
		Time.timeScale = 1;
		pauePanel1.SetActive (false);
		MoodyShowAds.HideBanner ();
	}

	public void Onclickrestartbtn()
	{
		// Time.timeScale persists across scene loads, so the reloaded race would start frozen
		// without this reset.
		Time.timeScale = 1;
		MoodyShowAds.HideBanner ();
		UnityEngine.SceneManagement.SceneManager.LoadScene (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
	}
	public void Onclickhomebtn()
	{
		Time.timeScale = 1;
		MoodyShowAds.DestroyBanner ();
		// LoadScene finishes on a later frame, so backHome is already 1 when the menu's Start
		// runs.
		UnityEngine.SceneManagement.SceneManager.LoadScene (0);
		backHome=1;
	}
	void Update(){

		if (Input.GetKeyUp (KeyCode.Escape)) {
			pauePanel1.SetActive (true);
			MoodyShowAds.ShowStartApp ();
			MoodyShowAds.ShowBanner ();
			Time.timeScale = 0;

		}


	}
}
