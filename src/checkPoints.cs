/*
 * Any collider entering this trigger hides checkpoint 1 and activates checkpoint 2, keeping 3 off.
 */
using UnityEngine;

public class checkPoints : MonoBehaviour {
	public GameObject CheckPonit1;
	public GameObject CheckPoint2;
	public GameObject CheckPoint3;
	

	void OnTriggerEnter(Collider other)
	{
		print ("Check Point 1 completed");
		CheckPonit1.SetActive (false);
		CheckPoint2.SetActive (true);
		CheckPoint3.SetActive (false);
	}
}
