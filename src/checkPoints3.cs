/*
 * At start this hides checkpoints 2 and 3 and the finish line. When its trigger is entered, it
 * hides all three checkpoints and the finish object and turns on the finish line.
 */
using UnityEngine;

public class checkPoints3 : MonoBehaviour {
	public GameObject CheckPonit1;
	public GameObject CheckPoint2;
	public GameObject CheckPoint3;
	public GameObject FinishLine;
	public GameObject finish;
	public  int driftScore;
	
	// Use this for initialization
	void Start () {
		FinishLine.SetActive (false);
		CheckPoint2.SetActive (false);
		CheckPoint3.SetActive (false);
	}

	void OnTriggerEnter(Collider other)
	{
		// The score is only logged here. The finish line scripts read the same static score
		// themselves.
		driftScore = StuntDetect.bestmyscore;
		print ("driftScore " +driftScore);
		print ("Check Point 3 completed");
		CheckPonit1.SetActive (false);
		CheckPoint2.SetActive (false);
		CheckPoint3.SetActive (false);
		FinishLine.SetActive (true);
		finish.SetActive (false);

	}
}
