/*
 * Keeps a single persistent music object across scene loads and pauses or resumes all audio
 * through AudioListener.pause. The choice is stored under the PlayerPrefs key GameMusic (0 on, 1
 * off) and mirrored in the static musicCheck and the two buttons.
 */
using UnityEngine;

public class MoodyMusicDontDestroy : MonoBehaviour {
	public static bool musicCheck = true;

	public GameObject soundOnBtn;
	public GameObject soundOffBtn;

	private void Awake(){
		DontDestroyOnLoad (this);

		// The count includes this instance, so a copy made when a scene loads again destroys
		// itself and the first object survives.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}



	}

	void Start () {
		// An unset key reads 0, so music plays by default. Any other value leaves the state
		// unchanged.
		if(PlayerPrefs.GetInt("GameMusic") == 0){//play normally
			AudioListener.pause = false;
			musicCheck = true;
			soundOnBtn.SetActive(true);
			soundOffBtn.SetActive(false);
		} else if(PlayerPrefs.GetInt("GameMusic") == 1) {//not play for all time
			AudioListener.pause = true;
			musicCheck = false;
			soundOnBtn.SetActive(false);
			soundOffBtn.SetActive(true);
		}
	}

	public void SetMusicOn()
	{
		AudioListener.pause = false;
		musicCheck = true;
		soundOnBtn.SetActive(true);
		soundOffBtn.SetActive(false);
		PlayerPrefs.SetInt ("GameMusic", 0);
		PlayerPrefs.Save ();
	}

	public void SetMusicOff()
	{
		AudioListener.pause = true;
		musicCheck = false;
		soundOnBtn.SetActive(false);
		soundOffBtn.SetActive(true);
		PlayerPrefs.SetInt ("GameMusic", 1);
		PlayerPrefs.Save ();
	}

}
