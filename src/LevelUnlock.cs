/*
 * On start, lockCity is raised to at least the saved level_number, which makes it a high-water
 * mark. Then the first lockCity-1 level buttons are enabled and their lock overlays hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUnlock : MonoBehaviour
{
    public GameObject[] levelbtn;
    public GameObject[] lockbtn;

    void Start()
    {
        Debug.Log("level unlock chk value    " + PlayerPrefs.GetInt("level_number"));
        if (PlayerPrefs.GetInt("lockCity") < PlayerPrefs.GetInt("level_number"))
        {
            PlayerPrefs.SetInt("lockCity", PlayerPrefs.GetInt("level_number"));
        }
        // For example, a lockCity of 5 gives i from 0 to 3, so four buttons are unlocked.
        for (int i = 0; i < PlayerPrefs.GetInt("lockCity")-1; i++)
        {
            levelbtn[i].GetComponent<Button>().interactable = true;
            lockbtn[i].SetActive(false);
        }
    }


    void Update()
    {

    }
}
