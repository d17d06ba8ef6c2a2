/*
 * Shows a loading image, hides the car and loads the scene with the given build index
 * asynchronously. While the load runs, its progress is copied into the slider once per frame until
 * it reports done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine ;
using UnityEngine.UI ;


public class LoadingScreen : MonoBehaviour {
	public Slider loadingBar ;

	public GameObject loadingImage;
	public GameObject car;

	private AsyncOperation async;

	void Start () {
	}

	public void ClickAsync( int level){
		loadingImage.SetActive (true);
		car.SetActive (false);
		StartCoroutine (LoadLevelWithBar (level));
		MoodyShowAds.HideBanner ();
		MoodyShowAds.ShowInterstitial ();
	 }

	IEnumerator LoadLevelWithBar (int level) {
		async = Application.LoadLevelAsync (level);
		while (!async.isDone) {
			loadingBar.value = async.progress  ;
			yield return null ;
		}

	}
}
