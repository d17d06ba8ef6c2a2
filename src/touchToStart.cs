/*
 * A button click swaps the touch-to-start panel for the main panel, and each call to
 * changeMonsterOn flips the monster's visibility.
 */
using UnityEngine;

public class touchToStart : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject TouchtoStartPanel;
    /// <summary>
    /// Starts false, so the first call shows the monster.
    /// </summary>
    private bool toggle;
    public GameObject monster;

    public void onclickbtn()
    {
        TouchtoStartPanel.SetActive(false);
        MainPanel.SetActive(true);

    }

    public void changeMonsterOn()
    {
        if(toggle ==false)
        {  
            monster.SetActive(true);
            toggle = true;
        }
        else
        {
            monster.SetActive(false);
            toggle = false;

        }
    }

    
}
