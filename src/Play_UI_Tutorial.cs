/*
 * While play is running, shows the left or right hint pair depending on which side of this object
 * the first touch falls, and hides all four hints when no finger is down.
 */
using UnityEngine;

public class Play_UI_Tutorial : MonoBehaviour
{
    public GameObject TutorialLeft;
    public GameObject TutorialRight;
    public GameObject TutorialLeftText;
    public GameObject TutorialRightText;
    public GameObject GM;
    Play_Manager play_manager;

    public void hide()
    {
        TutorialLeft.SetActive(false);
        TutorialRight.SetActive(false);
      
        TutorialLeftText.SetActive(false);
        TutorialRightText.SetActive(false);
        
    }

    // Use this for initialization
    void Start()
    {
        play_manager = GM.GetComponent<Play_Manager>();
    }

    // Update is called once per frame
    void Update()
    {
        
        if (play_manager.GamePlay) {
			if (Input.touchCount > 0)
			{
				// Touch x is measured from the screen centre, then compared with this object's
				// local x. Example: width 1080 and a touch at x 300 give -240; with local x 0 that
				// is negative, so the left pair shows, and a result of exactly zero shows neither.
				float middle = Screen.width * 0.5f;
                float space = (Input.GetTouch(0).position.x - middle);
                float myDistance = space - this.transform.localPosition.x;
                // Neither pair is hidden while touching, so sliding across the line can leave both
                // pairs visible until release.
                if(myDistance<0)
                {
                    TutorialLeft.SetActive(true);
                    TutorialLeftText.SetActive(true);
                }else if(myDistance>0)
                {
                    TutorialRight.SetActive(true);
                    TutorialRightText.SetActive(true);
                }
			}
			else
			{
				TutorialLeft.SetActive(false);
				TutorialRight.SetActive(false);
				TutorialRightText.SetActive(false);
				TutorialLeftText.SetActive(false);
                
			}
		}
    } 
}
