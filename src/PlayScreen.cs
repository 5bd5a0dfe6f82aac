/*
 * Menu screen that switches between the play and level panels and moves ad placements with each
 * switch. It toggles sound, saved under "Vol", and stores the chosen level in level_number. After
 * a three-second loading panel it loads the gameplay scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PlayScreen : MonoBehaviour
{

    public GameObject playpanel, levelpanel,loadingpanel;
    public GameObject soundon, soundoff;
    int number;
    

    void Start()
    {
        // When the screen is reached through the next button, it opens directly on the level panel
        // and restores normal time after the near-pause set on level completion.
        if (PlayUI.Isnextbutton)
        {
            playpanel.SetActive(false);
            levelpanel.SetActive(true);
            Time.timeScale = 1f;
            AdsScript.ShowBottomLeftNativeAd();

            AdsScript.ShowTopLeftBanner();
        }
        else
        {
            AdsScript.ShowTopRightBanner();

            AdsScript.ShowBottomRightNativeAd();
        }

        // A "Vol" of 1 means muted and 0 means sound on. A missing key reads as 0, so sound starts
        // on. number records the current state for OnSound.
        if (PlayerPrefs.GetInt("Vol") == 1)
        {
            AudioListener.volume = 0;
            number = 1;
            soundoff.SetActive(true);
            soundon.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Vol") == 0)
        {
            AudioListener.volume = 1;
            number = 0;
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
    }


    void Update()
    {

    }

    public void OnSound()
    {
        // Toggles with each press: 0 becomes 1, which mutes and saves 1. 1 becomes 2, which
        // unmutes, saves 0 and resets number to 0.
        number++;
        if (number == 1)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("Vol", 1);
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
        if (number == 2)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("Vol", 0);
            soundon.SetActive(true);
            soundoff.SetActive(false);
            number = 0;
        }
    }
    public void OnPlay()
    {
        playpanel.SetActive(false);
        levelpanel.SetActive(true);
        AdsScript.RemoveBottomRightBanner();
        AdsScript.RemoveBottomRightNativeAd();
        AdsScript.RemoveTopRightBanner();

        AdsScript.ShowTopLeftBanner();

        AdsScript.ShowBottomLeftNativeAd();
    }
    public void OnBack()
    {
        playpanel.SetActive(true);
        levelpanel.SetActive(false);
        AdsScript.ShowStartApp();
        AdsScript.ShowBottomRightBanner();
        AdsScript.ShowTopRightBanner();
        AdsScript.RemoveTopLeftNativeAd();
        AdsScript.RemoveBottomLeftNativeAd();
    }

    public void levelselection(int level)
    {
        // Saved before loading, because the gameplay scripts compare against this key to decide
        // which level logic runs.
        PlayerPrefs.SetInt("level_number", level);
        Debug.Log("level active   " + PlayerPrefs.GetInt("level_number"));
        AdsScript.RemoveBottomLeftNativeAd();
        AdsScript.RemoveTopLeftNativeAd();
        loadingpanel.SetActive(true);
        AdsScript.ShowCenterNativeAd();
        StartCoroutine("loading");
    }
    IEnumerator loading()
    {
        AdsScript.ShowAdmob();
        yield return new WaitForSeconds(3);
        AdsScript.RemoveCenterNativeAd();
        // Loads the scene named "GamePlay" once the three-second loading wait ends.
        Application.LoadLevel("GamePlay");
    }

    public void OnRate()
    {
        Application.OpenURL("market://details?id=com.example.city.road.construction.free");
    }

    public void moregames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

}
