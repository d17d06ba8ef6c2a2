/*
 * Drives a settings button that opens and collapses its parent grid by tweening the vertical
 * spacing between -43 and 10 over one second, spinning the button a full turn with each change.
 * Onclicksettingbtn separately switches on an Animator that Start switched off.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Setting : MonoBehaviour
{
    public Button buttonSetting;
    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        
        anim.enabled = false;
        DOTween.Init();
        setbtns();
              
    }

    // Update is called once per frame
    void Update()
    {
        

    }
    void setbtns()
    {
        
        foreach (Transform child in buttonSetting.transform.parent)
        {
            if (child.GetComponent<Canvas>() != null)
            {
                // Earlier siblings draw on top: index 0 gets sorting order 10 and index 3 gets 7.
                child.GetComponent<Canvas>().sortingOrder = 10 - child.GetSiblingIndex();
            }
        }

        GridLayoutGroup grid = buttonSetting.GetComponentInParent<GridLayoutGroup>();

        // Starts collapsed, so the first click sees -43 and expands the grid to 10.
        grid.spacing = new Vector2(0, -43);

        buttonSetting.onClick.AddListener(() =>
        {

            // Kept off until the tween completes, so clicks during the animation are ignored.
            buttonSetting.enabled = false;

            float start = 10;
            float end = -43;

            if (grid.spacing.y == -43)
            {
                start = -43;
                end = 10;
                buttonSetting.transform.DORotate(new Vector3(0, 0, 360), 1, RotateMode.FastBeyond360);
            }
            else
            {
                buttonSetting.transform.DORotate(new Vector3(0, 0, -360), 1, RotateMode.FastBeyond360 );
            }

            DOVirtual.Float(start, end, 1, value =>
            {

                grid.spacing = new Vector2(0, value);

            }).OnComplete(() =>
            {

                buttonSetting.enabled = true;

            });

        });

    }

    public void Onclicksettingbtn()
    {
        anim.enabled = true;
    }


}
