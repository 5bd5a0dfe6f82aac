/*
 * When a "win" trigger is entered, this object's rigidbody is frozen, the camera animation starts
 * and OnComplete runs. OnComplete stops the play timer, advances the saved level number, waits
 * eight seconds, then shows the complete panel and ads and slows time almost to a halt. In levels
 * 4, 8 and 12, an "instruction" trigger shows a paint prompt for three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelComplete_fail : MonoBehaviour
{
    public GameObject lvlcomplete,lvlfail, OnCompleteimg, OnFailimg,camera,PlayPanel,instructionpanel,paint;
    public Text message;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "win")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            camera.SetActive(true);
            OnCompleteimg.SetActive(true);
            camera.GetComponent<Animator>().SetBool("camera_anim", true);
            // Started by name, so the string must match the coroutine method's name exactly.
            StartCoroutine("OnComplete");
        }
        if (PlayerPrefs.GetInt("level_number") == 4 || PlayerPrefs.GetInt("level_number") == 8 || PlayerPrefs.GetInt("level_number") == 12)
        {
            if (col.gameObject.tag == "instruction")
            {
                instructionpanel.SetActive(true);
                paint.SetActive(true);
                message.text = "Press The Paint Button and Paint the newely Constructed Road";
                StartCoroutine("showmessage");
            }
        }
    }

    IEnumerator OnComplete()
    {
        PlayUI.StopTimmer =true;
        PlayPanel.SetActive(false);
        // Raised at once, before the wait. LevelUnlock later reads this value to unlock level
        // buttons.
        PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number")+1);
        Debug.Log("level number unlock    " + PlayerPrefs.GetInt("level_number"));
        Debug.Log("value of stop timmer in complete " + PlayUI.StopTimmer);
        yield return new WaitForSeconds(8f);
        camera.GetComponent<Animator>().SetBool("camera_anim", false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        lvlcomplete.SetActive(true);
        AdsScript.ShowAdOnLevelCompleteOrPause();
        AdsScript.ShowTopLeftNativeAd();
        AdsScript.ShowBottomLeftNativeAd();
        // Scaled time is nearly stopped instead of set to zero. PlayScreen.Start sets it back to 1
        // when Isnextbutton is true.
        Time.timeScale = 0.0001f;
    }

    IEnumerator showmessage()
    {
        yield return new WaitForSeconds(3f);
        instructionpanel.SetActive(false);
    }
}
