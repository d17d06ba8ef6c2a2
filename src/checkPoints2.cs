/*
 * Any collider entering this trigger hides checkpoints 1 and 2 and activates checkpoint 3,
 * continuing the sequence.
 */
using UnityEngine;

public class checkPoints2 : MonoBehaviour {
	public GameObject CheckPonit1;
	public GameObject CheckPoint2;
	public GameObject CheckPoint3;

	
	void OnTriggerEnter(Collider other)
	{
		print ("Check Point 2 completed");
		CheckPonit1.SetActive (false);
		CheckPoint2.SetActive (false);
		CheckPoint3.SetActive (true);

	}
}
