/*
 * Each settings click swaps which of two panels is visible and enables the matching animator. The
 * active field (0 or 1) picks the branch the next click takes.
 */
using UnityEngine;

public class BtnAnimation : MonoBehaviour {

	public Animator ani;
	public Animator ani2;
	public GameObject Spanel1;
	public GameObject Spanel2;
	public int active;

	// Use this for initialization
	void Start () {

		// Both animators start disabled, so neither animation plays before the first click.
		ani.enabled = false;
		ani2.enabled = false;
		
	}
	
	public void onclikSetting() {

		if (active == 0) {
						ani.enabled = true;
						Spanel2.SetActive (false);
						Spanel1.SetActive (true);
						active = 1;
		} else if (active == 1) {
						Spanel2.SetActive (true);
						ani2.enabled = true;
						Spanel1.SetActive (false);
						active = 0;
		
				}

		}
	public void Onclickexamplebtnnnnnnn()
	{
	}

}
