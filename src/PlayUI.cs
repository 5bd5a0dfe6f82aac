/*
 * Runs the gameplay screen. Start applies the saved mute setting, shows a banner and calls Level.
 * Level reads the saved level_number (1 to 12) to turn on that level's objects, show its
 * instruction for three seconds and start a per-second countdown from LevelTime. The button
 * handlers pause, resume, reload or leave the scene, and each scene change reapplies the mute
 * setting and adjusts the ads through AdsScript. Pausing and failing set Time.timeScale to 0.0001
 * rather than 0, which stretches the scaled waits in the coroutines so the countdown all but
 * stops. OnPaint and onwater share the private num counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class PlayUI : MonoBehaviour
{

	/// <summary>
	/// Indexed by level_number minus one: level 1 uses levels[0] and level 12 uses levels[11], so
	/// at least twelve entries are needed.
	/// </summary>
	public GameObject[] levels;

	/// <summary>
	/// Seconds allowed per level, indexed like levels; Level copies the matching entry into time
	/// before starting TimeLeft.
	/// </summary>
	public int[] LevelTime;

	public GameObject levelfail;

	public GameObject levelpause;

	public GameObject playpanel;

	public GameObject instructionpanel;
	public GameObject instructionpanel2;

	public GameObject paint;

	public GameObject water;

	public GameObject water_pipe;

	public GameObject water_cube;
	public GameObject waterspary;

	public GameObject Truck;

	public GameObject crane;

	public GameObject roller;

	public GameObject water_tanker;

	public GameObject road_painter;

	public GameObject left_painter;

	public GameObject right_painter;

	public GameObject cube;

	public GameObject rock_bndl;

    public GameObject rcc_camera;

    public GameObject camera;

	/// <summary>
	/// Static, so the value survives a scene load. Start resets it to false, and within this class
	/// only OnNextLevel sets it to true, just before MainMenu loads.
	/// </summary>
	public static bool Isnextbutton;
    public static bool  ispaint = false;
    public static bool  iswater = false;

	public Text message;
	public Text Timetext;

	public static int count;

	public static bool IsSplashShow;

	/// <summary>
	/// Level resets this to false; while it is true, the countdown reaching zero does not show the
	/// fail panel.
	/// </summary>
	public static bool StopTimmer;

    /// <summary>
    /// cam counts OnCahngeCamera presses, and num counts OnPaint and onwater presses together; each
    /// goes back to 0 on its second press.
    /// </summary>
    int cam, num;

	

	int time;

    void Start()
    {

		// A Vol of 1 mutes and 0 restores full volume; any other stored value leaves
		// AudioListener.volume unchanged. The same check recurs in every handler that changes
		// scene.
		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}

		Debug.Log ("ajfhdlkajhdfkj     " + PlayerPrefs.GetInt("level_number"));
		// Time.timeScale is global and is not reset by a scene load, so a reload after a pause or
		// fail would otherwise keep running at 0.0001.
		Time.timeScale = 1;

        Isnextbutton = false;
        StartCoroutine("showmessage");
		AdsScript.ShowTopLeftBanner ();
		// Level starts its own showmessage for levels 1 to 12, so two such coroutines run; both
		// hide the panel after three seconds.
		Level ();
	
    }

    void Update()
    {
		
    }

    
         /// <summary>
         /// Mutes without touching the Vol preference, so OnResume can restore the saved choice. At
         /// a 0.0001 time scale, one scaled second of TimeLeft's wait takes 10000 real seconds, so
         /// the countdown effectively halts.
         /// </summary>
         public void OnPause()
{
        AudioListener.volume = 0;
        instructionpanel.SetActive(false);
		instructionpanel2.SetActive(false);
        levelpause.SetActive(true);
    AdsScript.ShowTopLeftNativeAd ();
	AdsScript.ShowAdOnLevelCompleteOrPause ();
	AdsScript.ShowBottomLeftNativeAd ();
        playpanel.SetActive(false);
        Time.timeScale = 0.0001f;
    }
    public void OnResume()
    {
		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}
			
        playpanel.SetActive(true);
	AdsScript.RemoveTopLeftNativeAd ();
	AdsScript.ShowTopLeftBanner ();
			AdsScript.RemoveBottomLeftNativeAd ();
        levelpause.SetActive(false);
        Time.timeScale = 1;

    }
    public void OnReplay()
    {
		
		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}
        // The load does not happen immediately, so the flag and ad calls after it still run in
        // this scene.
        Application.LoadLevel("GamePlay");
		IsSplashShow = false;
	AdsScript.RemoveTopLeftNativeAd ();
	AdsScript.RemoveBottomLeftNativeAd ();

    }
	public void OnLEvelCompleteReplay()
	{
		// Steps level_number back by one before reloading, so a stored 6 makes the next Level call
		// set up level 5. A stored 1 becomes 0, which matches no branch in Level.
		PlayerPrefs.SetInt("level_number",PlayerPrefs.GetInt("level_number")-1);
		Application.LoadLevel ("GamePlay");
	AdsScript.RemoveTopLeftNativeAd ();
	AdsScript.RemoveBottomLeftNativeAd ();

		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}


	}


    public void OnHome()
    {
        Application.LoadLevel("Loading");
	AdsScript.RemoveTopLeftNativeAd ();
	AdsScript.RemoveBottomLeftNativeAd ();

		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}


    }
    public void OnNextLevel()
    {
        Application.LoadLevel("MainMenu");
        // Static, so the flag is still set after MainMenu loads.
        Isnextbutton = true;
		IsSplashShow = false;
		if (PlayerPrefs.GetInt ("Vol") == 1)
		{

			AudioListener.volume = 0;

		}
		else if (PlayerPrefs.GetInt ("Vol") == 0)
		{

			AudioListener.volume = 1;

		}
	AdsScript.RemoveBottomLeftNativeAd ();
	AdsScript.RemoveTopLeftNativeAd ();
    }
    public void OnRateUs()
    {
        Application.OpenURL("market://details?id=com.example.roadgame.free");
    }


    /// <summary>
    /// Toggles both painter animators' start flag and ispaint: the press that brings num to 1
    /// starts them, and the one that brings it to 2 stops them. Because num is also changed by
    /// onwater, a press here after a single onwater press reads num as 2 and takes the stop branch.
    /// </summary>
    public void OnPaint()
    {
        num++;

        if (num == 1) {
            left_painter.GetComponent<Animator>().SetBool("start", true);
            right_painter.GetComponent<Animator>().SetBool("start", true);
            ispaint = true;
            Debug.Log("number value   " + num);
        }

        if (num == 2) {
            left_painter.GetComponent<Animator>().SetBool("start", false);
            right_painter.GetComponent<Animator>().SetBool("start", false);
            ispaint = false;

            num = 0;
            Debug.Log("number value    " + num);
        }
    }

    /// <summary>
    /// Alternates cameras: the first press activates camera and hides rcc_camera, and the second
    /// restores rcc_camera and resets cam to 0.
    /// </summary>
    public void OnCahngeCamera()
    {
        cam++;

        if (cam == 1 )
        {
            rcc_camera.SetActive(false);
            camera.SetActive(true);
        }

        if (cam == 2 )
        {
            rcc_camera.SetActive(true);
            camera.SetActive(false);
            cam = 0;
        }
    }

    /// <summary>
    /// Shows or hides the spray and sets iswater, using the same num counting as OnPaint.
    /// </summary>
    public void onwater()
    {
        num++;

        if (num == 1)
        {
            waterspary.SetActive(true);
            iswater = true;
        }

        if (num == 2)
        {
            waterspary.SetActive(false);
            iswater = false;
            num = 0;
        }
    }


    /// <summary>
    /// Each branch handles one level_number. Levels 1, 5 and 9 set up the truck, crane and gravel;
    /// 2, 6 and 10 the roller; 3, 7 and 11 the water tanker; and 4, 8 and 12 the road painter. A
    /// value outside 1 to 12 activates nothing and starts no timer.
    /// </summary>
    void Level()
    {
        StopTimmer = false;
        if (PlayerPrefs.GetInt("level_number") == 1)
        {
			levels [0].SetActive (true);
			Truck.SetActive (true);
			// Only one of Level1, Level5 and Level9 stays on the Truck: the matching component is
			// enabled and the other two are destroyed.
			Truck.GetComponent<Level1> ().enabled = true;
			Destroy(Truck.GetComponent<Level5> ());
			Destroy (Truck.GetComponent<Level9> ());
			crane.SetActive (true);
			cube.SetActive (true);
			rock_bndl.SetActive (true);
            instructionpanel.SetActive(true);
            message.text = "GoTo the Pointer Load the Gravel in the Truck and drop the Gravel on the Damaged Road";
            StartCoroutine("showmessage");
			time = LevelTime [0];
			StartCoroutine ("TimeLeft");
        }

        if (PlayerPrefs.GetInt("level_number") == 2)
        {
            levels[1].SetActive(true);
            roller.SetActive(true);
            instructionpanel.SetActive(true);
            message.text = "Drive the Road Roller GoTo the Damaged Area And Press the Graval On the Road";
            StartCoroutine("showmessage");
			time = LevelTime [1];
			StartCoroutine ("TimeLeft");
        }

        if (PlayerPrefs.GetInt("level_number") == 3)
        {
            levels[2].SetActive(true);
			water_tanker.SetActive(true);
			water_cube.SetActive (true);
			water_pipe.SetActive (true);
            instructionpanel.SetActive(true);
            message.text = "GoTo the pointer and fill-up your water tanker";
            StartCoroutine("showmessage");
			time = LevelTime [2];
			StartCoroutine ("TimeLeft");
        }

        if (PlayerPrefs.GetInt("level_number") == 4)
        {
            levels[3].SetActive(true);
			road_painter.SetActive (true);
			paint.SetActive (true);
            instructionpanel.SetActive(true);
			message.text = "Drive the Road-Painter Goto the Construction Area and Paint the Road";
			StartCoroutine("showmessage");
			time = LevelTime [3];
			StartCoroutine ("TimeLeft");
            
        }
		if (PlayerPrefs.GetInt("level_number") == 5)
		{
			levels[4].SetActive(true);
			Truck.SetActive (true);
			Truck.GetComponent<Level5> ().enabled = true;
			Destroy(Truck.GetComponent<Level1> ());
			Destroy (Truck.GetComponent<Level9> ());
			crane.SetActive (true);
			cube.SetActive (true);
			rock_bndl.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "GoTo the Pointer Load the Gravel in the Truck and drop the Gravel on the Damaged Road";
			StartCoroutine("showmessage");
			time = LevelTime [4];
			StartCoroutine ("TimeLeft");

		}
		if (PlayerPrefs.GetInt("level_number") == 6)
		{
			levels[5].SetActive(true);
			roller.SetActive(true);
			instructionpanel.SetActive(true);
			message.text = "Drive the Road Roller GoTo the Damaged Area And Press the Graval On the Road";
			StartCoroutine("showmessage");
			time = LevelTime [5];
			StartCoroutine ("TimeLeft");
		}
		if (PlayerPrefs.GetInt("level_number") == 7)
		{
			levels[6].SetActive(true);
			water_tanker.SetActive(true);
			water_cube.SetActive (true);
			water_pipe.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "GoTo the pointer and fill-up your water tanker";
			StartCoroutine("showmessage");
			time = LevelTime [6];
			StartCoroutine ("TimeLeft");
		}
		if (PlayerPrefs.GetInt("level_number") == 8)
		{
			levels[7].SetActive(true);
			road_painter.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "Drive the Road-Painter Goto the Construction Area and Paint the Road";
			StartCoroutine("showmessage");
			time = LevelTime [7];
			StartCoroutine ("TimeLeft");

		}
		if (PlayerPrefs.GetInt("level_number") == 9)
		{
			levels[8].SetActive(true);
			Truck.SetActive (true);
			Truck.GetComponent<Level9> ().enabled = true;
			Destroy(Truck.GetComponent<Level1> ());
			Destroy (Truck.GetComponent<Level5> ());
			crane.SetActive (true);
			cube.SetActive (true);
			rock_bndl.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "GoTo the Pointer Load the Gravel in the Truck and drop the Gravel on the Damaged Road";
			StartCoroutine("showmessage");
			time = LevelTime [8];
			StartCoroutine ("TimeLeft");
		}
		if (PlayerPrefs.GetInt("level_number") == 10)
		{
			levels[9].SetActive(true);
			roller.SetActive(true);
			instructionpanel.SetActive(true);
			message.text = "Drive the Road Roller GoTo the Damaged Area And Press the Graval On the Road";
			StartCoroutine("showmessage");
			time = LevelTime [9];
			StartCoroutine ("TimeLeft");
		}
		if (PlayerPrefs.GetInt("level_number") == 11)
		{
			levels[10].SetActive(true);
			water_tanker.SetActive(true);
			water_cube.SetActive (true);
			water_pipe.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "GoTo the pointer and fill-up your water tanker";
			StartCoroutine("showmessage");
			time = LevelTime [10];
			StartCoroutine ("TimeLeft");
		}
		if (PlayerPrefs.GetInt("level_number") == 12)
		{
			levels[11].SetActive(true);
			road_painter.SetActive (true);
			instructionpanel.SetActive(true);
			message.text = "Drive the Road-Painter Goto the Construction Area and Paint the Road";
			StartCoroutine("showmessage");
			time = LevelTime [11];
			StartCoroutine ("TimeLeft");
		}
    }

    /// <summary>
    /// The wait is in scaled time, so it stretches as well while the game is paused at 0.0001.
    /// </summary>
    IEnumerator showmessage()
    {
        yield return new WaitForSeconds(3);
        instructionpanel.SetActive(false);
    }
	/// <summary>
	/// Ticks once per scaled second and writes the remaining seconds to Timetext. For example, with
	/// a LevelTime entry of 60 the text reads 59 after one second, and the fail branch runs when it
	/// reaches 0 sixty seconds in, unless StopTimmer is true by then.
	/// </summary>
	IEnumerator TimeLeft()
	{
		while (true)
		{
			yield return new WaitForSeconds (1f);
			time = time - 1;
			Timetext.text = time.ToString ();
			
			// The check matches only the tick where time equals exactly 0; the loop keeps running
			// after it.
			if(time==0 && StopTimmer==false)
			{
				// Freezes play the same way OnPause does, and mutes without changing the saved Vol
				// preference.
				Time.timeScale = 0.0001f;
				AudioListener.volume = 0;
				levelfail.SetActive(true);
			AdsScript.ShowAdOnLevelFail ();
			AdsScript.ShowTopLeftNativeAd ();
			AdsScript.ShowBottomLeftNativeAd ();


			}


		}
	}

  
}
