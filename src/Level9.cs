/*
 * Runs a ten-stop dumper delivery sequence for its level. Entering each stop trigger freezes the
 * Player's rigidbody, shows the hand, sets that stop's chk flag and moves the marker cube chain
 * one step on. Update copies the slider onto the trolley's X rotation and latches slider_tilted
 * once the slider reaches -25. Stone_Activate then reveals the current stop's stone, releases the
 * Player and starts SliderDown to raise the slider back toward zero. A long enough stay in a
 * "point" trigger first switches to the fixed camera and crane controls, and the tenth stop shows
 * WIN.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Level9 : MonoBehaviour
{
    /// <summary>
    /// Its Rigidbody is made kinematic at every stop and inside "point", and non-kinematic again
    /// when a stone drops, so the Player is held still while the dumper is tilted.
    /// </summary>
    public GameObject Player;
    public GameObject Dumper_Trolly;
    /// <summary>
    /// One stone per stop, shown by Stone_Activate when that stop's flag and the tilt latch are
    /// both set.
    /// </summary>
    public GameObject ston1,ston2,ston3,ston4,ston5,stone6, stone7, stone8, stone9, stone10;
    public GameObject WIN;
    /// <summary>
    /// Hidden in turn when the stones at stops 3, 5, 7, 9 and 10 drop.
    /// </summary>
    public GameObject one, two, three, four, five;
    /// <summary>
    /// cube is hidden once the "point" wait passes; hand is shown at each stop and hidden again
    /// when the stone drops.
    /// </summary>
    public GameObject cube,hand;
    /// <summary>
    /// Its value is used directly as degrees of X rotation, and -25 or lower counts as a tilt.
    /// </summary>
    public Slider dumper_slider;
    /// <summary>
    /// Each stop trigger sets its own flag and clears the other nine, so at most one is true. The
    /// flag stays set after its stone drops, until the next stop is entered.
    /// </summary>
    bool chk1, chk2, chk3, chk4, chk5, chk6, chk7, chk8, chk9, chk10;
    /// <summary>
    /// Set in Update and cleared only by a stone drop, so it holds even if the slider moves back
    /// above -25.
    /// </summary>
    bool slider_tilted;
    public GameObject camera,Rcc_camera, crane_slider1, crane_slider2, crane_slider3, crane_slider4,trolly_slider,playpanel;
    /// <summary>
    /// Seconds summed over every frame spent inside "point" triggers.
    /// </summary>
    float time;
    /// <summary>
    /// A marker chain: the "point" wait shows cube1, each stopN hides cubeN and shows the next
    /// cube, and stop10 hides cube10 and shows WIN instead.
    /// </summary>
    public GameObject trollyslider,cube1,cube2,cube3,cube4,cube5,cube6,cube7,cube8,cube9,cube10;

    /// <summary>The level this script drives; Level1 and Level5 drive theirs.</summary>
    protected virtual int level => 9;

    /// <summary>
    /// Clears every stop flag and the tilt latch, so no stone can drop before the first stop.
    /// </summary>
    void Start()
    {
        chk1 = false;
        chk2 = false;
        chk3 = false;
        chk4 = false;
        chk5 = false;
        chk6 = false;
        chk7 = false;
        chk8 = false;
        chk9 = false;
        chk10 = false;
        slider_tilted = false;

    }


    /// <summary>
    /// The order matters: the latch is set before Stone_Activate runs, so a tilt reached in this
    /// frame can drop a stone in the same frame.
    /// </summary>
    void Update()
    {
        // The slider value sets the X tilt in degrees; the trolley keeps its own Y and Z angles.
        Dumper_Trolly.transform.localRotation = Quaternion.Euler(dumper_slider.value, Dumper_Trolly.transform.localEulerAngles.y, Dumper_Trolly.transform.localEulerAngles.z);

        // For example, -30 latches and -20 does not. Because the latch is not cleared when the
        // slider comes back, tilting before reaching a stop makes the stone drop as soon as that
        // stop's flag is set.
        if (dumper_slider.value <= -25f)
        {
            slider_tilted = true;
        }

        Stone_Activate();
        

    }

    /// <summary>
    /// This only acts while the saved level number is its level. It counts time spent inside a "point"
    /// trigger. After more than 3 seconds it switches to the fixed camera and the crane controls.
    /// The timer is never reset, so a later stay in any "point" switches at once.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        Debug.Log("2121212121214554545454545");
        // Gated on the saved level number, so the camera switch only happens in this script's own
        // level.
        if(PlayerPrefs.GetInt("level_number")==level)
        {
            Debug.Log("fhajdfhakjhfkjewueeuuuuuuuuuuuuu");
        if (col.gameObject.tag == "point")
        {
            Debug.Log("lvl 9 pointr enter");
            // Reapplied on every frame of the stay, so the Player stays frozen for the whole wait.
            Player.GetComponent<Rigidbody>().isKinematic = true;
            print("trigger stay function activated");
                // Time.deltaTime is added once per physics stay callback, so the count
                // approximates the seconds spent in the trigger.
                time += Time.deltaTime;
                if (time > 3.0f)
                {
                    // Once past 3 seconds these calls run again on every later stay frame; each is
                    // an idempotent SetActive.
                    Rcc_camera.SetActive(false);
                    camera.SetActive(true);
                    playpanel.SetActive(false);
                    crane_slider1.SetActive(true);
                    crane_slider2.SetActive(true);
                    crane_slider3.SetActive(true);
                    crane_slider4.SetActive(true);
                    cube.SetActive(false);
                    cube1.SetActive(true);
                   
                }
           
            
        }
        }
    }
    /// <summary>
    /// Unlike the stay handler and Stone_Activate, this has no level check, so flags and cubes
    /// change in any level where this component is active.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "DumperSlider")
        {
            // Shows the trolley tilt control when the Player reaches the "DumperSlider" trigger.
            trollyslider.SetActive(true);
        }

        // All ten stop blocks follow the same pattern. Entering a stop again repeats its block, so
        // the Player is frozen again and its flag is set again.
        if (col.gameObject.tag == "stop1")
        {
            print("collider 1");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = true;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube1.SetActive(false);
            cube2.SetActive(true);
        }

        if (col.gameObject.tag == "stop2")
        {
            print("collider 2");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = true;
            chk3 = false;
            chk4 = false;
            cube2.SetActive(false);
            cube3.SetActive(true);
        }

        if (col.gameObject.tag == "stop3")
        {
            print("collider 3");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = true;
            chk4 = false;
            cube3.SetActive(false);
            cube4.SetActive(true);
        }

        if (col.gameObject.tag == "stop4")
        {
            print("collider 4");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = true;
            cube4.SetActive(false);
            cube5.SetActive(true);
        }

       
        if (col.gameObject.tag == "stop5")
        {
            print("collider 5");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = true;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube5.SetActive(false);
            cube6.SetActive(true);
        }

        if (col.gameObject.tag == "stop6")
        {
            print("collider 6");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = true;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube6.SetActive(false);
            cube7.SetActive(true);
        }
        if (col.gameObject.tag == "stop7")
        {
            print("collider 7");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = false;
            chk7 = true;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube7.SetActive(false);
            cube8.SetActive(true);
        }
        if (col.gameObject.tag == "stop8")
        {
            print("collider 8");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = false;
            chk8 = true;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube8.SetActive(false);
            cube9.SetActive(true);
        }
        if (col.gameObject.tag == "stop9")
        {
            print("collider 9");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = false;
            chk9 = true;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube9.SetActive(false);
            cube10.SetActive(true);
        }
        if (col.gameObject.tag == "stop10")
        {
            print("collider 10");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            hand.SetActive(true);
            chk10 = true;
            chk9 = false;
            chk8 = false;
            chk7 = false;
            chk6 = false;
            chk5 = false;
            chk1 = false;
            chk2 = false;
            chk3 = false;
            chk4 = false;
            cube10.SetActive(false);
            // The last stop shows WIN instead of a next cube.
            WIN.SetActive(true);

        }
    }

    /// <summary>
    /// The stop blocks are independent ifs, not else-ifs. Only one chk flag is true at a time, and
    /// the first block that runs clears slider_tilted, so at most one stone fires per frame.
    /// </summary>
    void Stone_Activate()
    {
        // If the saved level differs, nothing drops and the latch stays set.
        if (PlayerPrefs.GetInt("level_number") == level)
        {
            if (chk1 && slider_tilted)
            {
                ston1.SetActive(true);
                // Making the body non-kinematic again lets physics move the Player away from the
                // stop.
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                // Clearing the latch here keeps the later blocks in this call from firing.
                slider_tilted = false;
                StartCoroutine(SliderDown());
            }
            if (chk2 && slider_tilted)
            {
                ston2.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                StartCoroutine(SliderDown());
            }
            if (chk3 && slider_tilted)
            {
                ston3.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                // Only the odd stops from 3 onward, plus stop 10, hide one of one to five.
                one.SetActive(false);
                StartCoroutine(SliderDown());
            }
            if (chk4 && slider_tilted)
            {
                ston4.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                StartCoroutine(SliderDown());
            }
            if (chk5 && slider_tilted)
            {
                ston5.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                two.SetActive(false);
                StartCoroutine(SliderDown());
            }
            if (chk6 && slider_tilted)
            {
                stone6.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                StartCoroutine(SliderDown());
            }
            if (chk7 && slider_tilted)
            {
                stone7.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                three.SetActive(false);
                StartCoroutine(SliderDown());
            }
            if (chk8 && slider_tilted)
            {
                stone8.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                StartCoroutine(SliderDown());
            }
            if (chk9 && slider_tilted)
            {
                stone9.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                four.SetActive(false);
                StartCoroutine(SliderDown());
            }
            if (chk10 && slider_tilted)
            {
                stone10.SetActive(true);
                Player.GetComponent<Rigidbody>().isKinematic = false;
                hand.SetActive(false);
                slider_tilted = false;
                five.SetActive(false);
                StartCoroutine(SliderDown());
            }
        }
    }

    /// <summary>
    /// Raises the slider by 1 every half second until it is no longer negative. From -30 that takes
    /// 30 steps, about 15 seconds. Update copies each step onto the trolley, so the trolley tips
    /// back in steps.
    /// </summary>
    IEnumerator SliderDown()
    {
        while (dumper_slider.value < 0.0f)
        {
            dumper_slider.value = dumper_slider.value + 1.0f;
            yield return new WaitForSeconds(0.5f);
        }
    }

}
