/*
 * Plays an intro that shows camera1 and textr for four seconds while the controls stay hidden. It
 * then swaps them and flashes tgo for 1.2 seconds. Every frame, a saved Mode of 1 hides the timer
 * and a Mode of 2 shows it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class level : MonoBehaviour
{
    public GameObject timeleft;

    public GameObject camera1, MainCameera;
    public GameObject controls;
    public GameObject textr;
    public GameObject tgo;

    void Start()
    {
       camera1.SetActive(true);
        controls.SetActive(false);
        textr.SetActive(true);
        tgo.SetActive(false);
        StartCoroutine (cameratime ());
    }

    void Update()
    {
        // Any other Mode value, including 0 when the key was never saved, leaves the timer as it
        // is.
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            print("time is deleted");
            timeleft.SetActive(false);
            
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            timeleft.SetActive(true);
            
        }

    }

    IEnumerator cameratime () {
        yield return new WaitForSeconds(4f);
        camera1.SetActive(false);
        controls.SetActive(true);
        textr.SetActive(false);
        tgo.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        tgo.SetActive(false);
    }

}
