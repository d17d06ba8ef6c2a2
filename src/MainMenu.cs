/*
 * Drives the main menu as a chain of panels (main, garage, game mode, season), where each button
 * hides the others and shows its target. Each choice screen has two next buttons: the first is
 * shown until a choice is made, the second after it. The garage arrows step through three cars,
 * using rightclick and leftclick as position state. Update refreshes the four stored lap bests and
 * their sum every frame, and the chosen mode is saved under the PlayerPrefs key Mode, which the
 * finish lines read.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour {

	
	public GameObject AllPanels;
	public GameObject MainPanel;
	public GameObject GP_Nextbtn1;
	public GameObject GP_Nextbtn2;
	public GameObject GaragePanel;
	public GameObject GameMode;
	public GameObject SeasonPanel;
	public GameObject car1,car2,car3;
	public GameObject car1spec,car2spec,car3spec;
	public GameObject car2name,car1name,car3name;
	public GameObject leftarrow1;
	public GameObject pracModeSelected;
	public GameObject tTrialModeSelected;
	public GameObject GM_BGImage;
	public GameObject GM_NextBtn1, GM_NextBtn2;
	public GameObject SP_NextBtn1,SP_NextBtn2forday,SP_NextBtn2fornight,SP_NextBtn2forrain,SP_NextBtn2forsnow;
	public GameObject rightarrow1;
	/// <summary>
	/// Sum of the four lap bests, shown in TotalTrophies.
	/// </summary>
	int trophies;
	public Text scoreday1;
	public Text scorenight1;
	public Text scorerain1;
	public Text scoreSnow;
	public Text TotalTrophies;
	/// <summary>
	/// Lap bests, reread from PlayerPrefs every frame in Update.
	/// </summary>
	int dayBest;
	int nightBest;
	int rainBest;
	int snowBest;


	/// <summary>
	/// Sound toggle state: 0 means unmuted and 1 means muted. onclickSoundbtn flips it.
	/// </summary>
	public int ex;

	public Text gamemode;
	public Text timetrial;
	public GameObject game_modeText;
	public GameObject TimeTrialText;
	public GameObject touchtostartPanel;
	bool active;
	/// <summary>
	/// Garage position: rightclick is 0 only while car1 is shown, and any other value sends the
	/// next right click to car3.
	/// </summary>
	public int rightclick;
	/// <summary>
	/// Index of the car being shown: 0 is car1, 1 is car2 and 2 is car3. OnClickLeftArrow branches
	/// on it.
	/// </summary>
	public int leftclick;
	public bool leftactive;
	public GameObject SoundbtnOn;
	public GameObject SoundbtnOff;
	public AudioSource audioa;
	public GameObject exitpanel;
	public GameObject text1;
	public GameObject text2;
	public GameObject text3;
	public GameObject text4;

	public Button musicOn;
	public Button musicOff;
	void Start () {
		AllPanels.SetActive (true);
		leftactive=true;
		game_modeText.SetActive(false);
		TimeTrialText.SetActive(false);
		car1.SetActive (true);
		MainPanel.SetActive(true);
		GaragePanel.SetActive(false);
		GameMode.SetActive(false);
		SeasonPanel.SetActive (false);
		// backHome is set to 1 by the pause panel home button, so coming back from a race skips the
		// touch-to-start screen.
		if (PausePanel.backHome==1) {
			touchtostartPanel.SetActive (false);
		}

	}
	void Update()
	{

		// Read every frame so that scores written by the finish lines, or cleared by
		// onclickdeleteall, show without a reload. Missing keys read as 0.
		dayBest=PlayerPrefs.GetInt("TotalScoreDaylap");
		nightBest=PlayerPrefs.GetInt("TotalScoreNightlap");
		rainBest=PlayerPrefs.GetInt("TotalScoreRainlap");
		snowBest=PlayerPrefs.GetInt("TotalScoreSnowlap");
		scoreday1.text= string.Empty + (PlayerPrefs.GetInt("TotalScoreDaylap"));
		scorenight1.text = string.Empty + (PlayerPrefs.GetInt("TotalScoreNightlap"));
		scorerain1.text= string.Empty+(PlayerPrefs.GetInt("TotalScoreRainlap"));
		scoreSnow.text = string.Empty + (PlayerPrefs.GetInt("TotalScoreSnowlap"));
		// For example, bests of 120, 0, 300 and 0 give 420.
		trophies = dayBest+nightBest+rainBest+snowBest;
		TotalTrophies.text = " "+trophies;
		
		// Escape opens the exit prompt only while the main panel and car1 are both active. car1 is
		// hidden while the prompt is open, and OnclickNobtn brings it back.
		if (Input.GetKeyUp (KeyCode.Escape )&& car1.activeSelf==true&&MainPanel.activeSelf==true) {
			exitpanel.SetActive (true);
			car1.SetActive (false);
			MoodyShowAds.ShowStartApp ();
		}
		gamemode.text = "Prectice Mode "+ PlayerPrefs.GetString ("1");
		timetrial.text = "Time Trial " + PlayerPrefs.GetString ("2");
	}

	//mymainpanel btn
	public void OnClickMainPanelNextBtn()
	{
		GaragePanel.SetActive(false);
		MainPanel.SetActive(false);
		GameMode.SetActive(true);
		SeasonPanel.SetActive (false);
		//getoffcar
		car1.SetActive (false);
	}
	public void OnClickGarageBtn()
	{
		GaragePanel.SetActive(true);
		MainPanel.SetActive(false);
		GameMode.SetActive(false);
		SeasonPanel.SetActive (false);
		GP_Nextbtn2.SetActive(true);
		// The left arrow is hidden because no car lies to the left of car1.
		leftarrow1.SetActive(false);

	}
	public void OnClickGarageBackBtn()
	{
		// Both indexes go back to 0 and car1's model, spec and name are restored, so the next
		// right click shows car2.
		rightclick=0;
		leftclick=0;

		car1.SetActive (true);
		car2.SetActive (false);
		car3.SetActive (false);
		GaragePanel.SetActive(false);
		MainPanel.SetActive(true);
		GameMode.SetActive(false);
		SeasonPanel.SetActive (false);
		leftarrow1.SetActive(false);
		rightarrow1.SetActive(true);
		car1spec.SetActive (true);
		car2spec.SetActive (false);
		car3spec.SetActive (false);
		car1name.SetActive (true);
		car2name.SetActive (false);
		car3name.SetActive (false);

		
	}
	public void OnClickGarageNextButton()
	{
		// The garage is left reset to car1, as back leaves it.
		OnClickGarageBackBtn ();

		// car1 is hidden again after the reset, so no car shows behind the game mode panel.
		car1.SetActive (false);
		GameMode.SetActive(true);
		MainPanel.SetActive(false);
		GaragePanel.SetActive(false);
		SeasonPanel.SetActive (false);
		leftarrow1.SetActive(false);
		MoodyShowAds.ShowInterstitial ();

	}
	public void OnClickrightArrow()
	{

		
	
		// From car1 (rightclick 0) this goes to car2, and from car2 or car3 it goes to car3. For
		// example, two clicks from car1 change rightclick from 0 to 1 (car2) and then to 2 (car3).
		if(rightclick==0)
		{
			rightclick=1;
			leftclick=1;
			print ("car 2");
			car1.SetActive (false);
			car2.SetActive (true);
			car3.SetActive (false);
			
			
			car1spec.SetActive (false);
			car2spec.SetActive (true);
			car3spec.SetActive (false);
			
			
		
			
			// Once the view leaves car1, GP_Nextbtn1 takes the place of GP_Nextbtn2.
			GP_Nextbtn1.SetActive(true);
			GP_Nextbtn2.SetActive(false);

			car2name.SetActive (true);
			car1name.SetActive (false);
			car3name.SetActive (false);
			leftarrow1.SetActive(true);

		}
		else if(rightclick==1|| rightclick==2)
		{
			rightclick=2;
			leftclick=2;
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (true);
			
			
			car1spec.SetActive (false);
			car2spec.SetActive (false);
			car3spec.SetActive (true);
			
			
			
			GP_Nextbtn1.SetActive(true);
			GP_Nextbtn2.SetActive(false);



			car2name.SetActive (false);
			car1name.SetActive (false);
			car3name.SetActive (true);
			// The right arrow is hidden on car3 because it is the last car.
			rightarrow1.SetActive(false);
			print ("car 3");
		}
		else{
			return;
		}
		
	}
	public void OnClickLeftArrow()
	{

		// At leftclick 0 only rightclick is cleared. At 1 the view steps back to car1, and at 2 it
		// steps back to car2.
		if(leftclick==0)
		{
			rightclick=0;
		}
		else if(leftclick==1)
		{
			rightclick=0;
			leftclick=0;
			
			
			
			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			
			
			GP_Nextbtn2.SetActive(true);
			
			
			
			car1spec.SetActive (true);
			car2spec.SetActive (false);
			car3spec.SetActive (false);
			

			car1name.SetActive (true);
			car2name.SetActive (false);
			leftarrow1.SetActive(false);
			print ("car 1");
		}
		else if(leftclick==2)
		{
			// rightclick stays 2 here. Being nonzero, it still sends the next right click to car3.
			rightclick=2;
			leftclick=1;
			
			print ("car 2");
			car1.SetActive (false);
			car2.SetActive (true);
			car3.SetActive (false);
			
			
			car1spec.SetActive (false);
			car2spec.SetActive (true);
			car3spec.SetActive (false);
			
			
			
			GP_Nextbtn1.SetActive(true);
			GP_Nextbtn2.SetActive(false);
			
			car2name.SetActive (true);
			car1name.SetActive (false);
			car3name.SetActive (false);
			rightarrow1.SetActive(true);
		}
		else
		{
			return;
		}
		
	}

	//GameModeSelecPanelbtn
	
	
	
	public void OnClickGameModeNextBtn()
	{
		GaragePanel.SetActive(false);
		MainPanel.SetActive(false);
		GameMode.SetActive(false);
		SeasonPanel.SetActive (true);
		
	}


	public void OnClickGameModeBackBtn()
	{

		car1.SetActive (true);
		GaragePanel.SetActive(false);
		MainPanel.SetActive(true);
		GameMode.SetActive(false);
		SeasonPanel.SetActive (false);

		// The mode next button is reset, so GM_NextBtn1 shows until a mode is picked again.
		GM_NextBtn1.SetActive (true);
		GM_NextBtn2.SetActive (false);
	}
	public void OnClickGM_BGImage()
	{

		
		GM_NextBtn1.SetActive (true);
		GM_NextBtn2.SetActive (false);

		SP_NextBtn1.SetActive (true);

	}
	public void OnClickGameModePracticeBtn()
	{
		// Mode 1 is saved and written to disk at once. The finish lines record bests only when
		// Mode is 2.
		PlayerPrefs.SetInt("Mode", 1);
		game_modeText.SetActive(true);
		TimeTrialText.SetActive(false);
		GM_NextBtn1.SetActive (false);
		GM_NextBtn2.SetActive (true);

		pracModeSelected.SetActive(true);
		tTrialModeSelected.SetActive(false);
		text1.SetActive (false);
		text2.SetActive (false);
		text3.SetActive (false);
		text4.SetActive (false);
		PlayerPrefs.Save();
	}
	public void OnClickGameModeTimeTrailBtn()
	{
		
		// Mode 2 turns on best-score recording at the finish lines and shows text1 to text4, which
		// practice mode hides.
		PlayerPrefs.SetInt("Mode", 2);
		TimeTrialText.SetActive(true);
		game_modeText.SetActive(false);
		GM_NextBtn1.SetActive (false);
		GM_NextBtn2.SetActive (true);

		pracModeSelected.SetActive(false);
		tTrialModeSelected.SetActive(true);
		text1.SetActive (true);
		text2.SetActive (true);
		text3.SetActive (true);
		text4.SetActive (true);
		
	}



	//GameSeason BtnFuntion

	public void OnClickSeasonsPanelBackBtn()
	{
		GaragePanel.SetActive(false);
		MainPanel.SetActive(false);
		GameMode.SetActive(true);
		SeasonPanel.SetActive (false);

		// The first next buttons return on both the season screen and the mode screen, so the
		// second ones reappear only after a new choice.
		SP_NextBtn1.SetActive (true);
		SP_NextBtn2forday.SetActive (false);
		SP_NextBtn2fornight.SetActive (false);
		SP_NextBtn2forrain.SetActive (false);
		SP_NextBtn2forsnow.SetActive (false);

		GM_NextBtn1.SetActive (true);
		GM_NextBtn2.SetActive (false);
	}
	public void onclickSeasonDay()
	{
		// Each season button hides SP_NextBtn1 and shows only its own next button, so exactly one
		// of the four is visible.
		SP_NextBtn1.SetActive (false);
		
		SP_NextBtn2forday.SetActive (true);
		SP_NextBtn2fornight.SetActive (false);
		SP_NextBtn2forrain.SetActive (false);
		SP_NextBtn2forsnow.SetActive (false);


	}
	public void onclickSeasonnight()
	{
		SP_NextBtn1.SetActive (false);
		
		SP_NextBtn2forday.SetActive (false);
		SP_NextBtn2fornight.SetActive (true);
		SP_NextBtn2forrain.SetActive (false);
		SP_NextBtn2forsnow.SetActive (false);
	}
	public void onclickSeasonRain()
	{
		SP_NextBtn1.SetActive (false);
		
		SP_NextBtn2forday.SetActive (false);
		SP_NextBtn2fornight.SetActive (false);
		SP_NextBtn2forrain.SetActive (true);
		SP_NextBtn2forsnow.SetActive (false);
	}
	public void onclickSeasonSnow()
	{
		SP_NextBtn1.SetActive (false);
		
		SP_NextBtn2forday.SetActive (false);
		SP_NextBtn2fornight.SetActive (false);
		SP_NextBtn2forrain.SetActive (false);
		SP_NextBtn2forsnow.SetActive (true);
	}
	public void onclickdeleteall()
	{
		// Clears every stored key, including the four bests, Mode and GameMusic. The next Update
		// then shows zero for every best.
		PlayerPrefs.DeleteAll();
	}

	public void onclicktouchbtn()
	{
		AllPanels.SetActive (false);
		touchtostartPanel.SetActive (false);
		AllPanels.SetActive (true);
	}
	// sound ON OFF
	public void onclickSoundbtn()
	{
		// Any value of ex other than 0 or 1 makes this do nothing. Muting affects only audioa, not
		// the global pause used by the music object.
		if (ex == 0) {
			audioa.mute=true;
			SoundbtnOff.SetActive (true);
			SoundbtnOn.SetActive (false);
			ex = 1;
		} 
		else if (ex == 1) {
			audioa.mute=false;
			SoundbtnOn.SetActive (true);
			SoundbtnOff.SetActive (false);
			ex = 0;

		}
	}
	public void OnclickMorebtn()
	{
		// Opens the developer's store page in the browser.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
	public void OnClickShareBtn()
	{
		// Shares a message together with the game's store link.
		SocialNetworks.ShareURL("Lets Play!\nCar Racing Drift King\nYou can also download from:\n","https://play.google.com/store/apps/details?id=com.examplestudio.car.racing.driftking");
	}

	public void Onclickscorebtn()
	{

		// Returns the mode, garage and season next buttons to their first state.
		GM_NextBtn2.SetActive (false);
		GP_Nextbtn2.SetActive (false);
		GM_NextBtn1.SetActive (true);
		SP_NextBtn1.SetActive (true);

	}
	public void OnclickNobtn()
	{

		// Brings back car1, which the Escape exit prompt hid.
		exitpanel.SetActive (false);
		car1.SetActive (true);
		 
	}
	public void Onclickyesbtn()
	{
		Application.Quit ();
	}
}
