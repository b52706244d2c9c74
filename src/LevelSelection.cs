/*
 * A level select screen that slides a holder of three panels sideways, 1000 units apart, and opens
 * the scene for a tapped level. Start reads the unlocked count from PlayerPrefs, seeding 1 on
 * first run. It clears the first child of that many levelimg entries and positions the holder on
 * the panel for the last opened level. MoveLeft and MoveRight step the panel index no between 0
 * and 2, and CheckButtons hides the arrow at either end. The statics level and currentlevel
 * outlive the scene, so Next can read which level was played.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// CheckLevels hides the first child of the first totallevels entries here.
    /// </summary>
    public GameObject[] levelimg;
    public GameObject downstrip;
    public GameObject[] texts;
    public GameObject holder;
    int no;
    public GameObject leftbtn;
    public GameObject rightbtn;
    public int totallevels;
    /// <summary>
    /// Next compares this with LevelUnlocked to unlock the following level, and picks the replay
    /// scene from it.
    /// </summary>
    public static int level = 1;
    /// <summary>
    /// 0 until a level is opened, then 1 to 3; Start maps it to the panel shown on return.
    /// </summary>
    public static int currentlevel;
    string levelname;


    // Use this for initialization
    void Start()
    {
        LoopSoundManager.Instance.Playclip(SoundManager.Instance.Clips[0]);
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.BlankPage, false);
        }
        CheckButtons();
        // A missing key reads as 0, so the first run unlocks one level.
        if (PlayerPrefs.GetInt("LevelUnlocked") <= 0)
        {
            PlayerPrefs.SetInt("LevelUnlocked", 1);
            print("rrrrr");
        }
        totallevels = PlayerPrefs.GetInt("LevelUnlocked");

        // Clamped to 3 because CheckLevels indexes levelimg by this count.
        if (totallevels >= 3)
        {
            totallevels = 3;
        }
        CheckLevels();

        // Maps the last opened level to a panel: 0→0, 1→1, 2→2, and 3 also →2, since there are
        // only three panels.
        if (currentlevel < 3)
        {
            no = currentlevel;
        }
        if (currentlevel == 3)
        {
            no = 2;
        }
        print(level);
        // Each panel is 1000 units wide, so panel 2 places the holder at x = -2000.
        int currentindex = no * 1000;
        holder.transform.localPosition = new Vector3(-currentindex, holder.transform.localPosition.y, holder.transform.localPosition.z);
        // Only the shown panel's caption is active.
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].SetActive(i == no);
        }
        // Run again now that no is set; the earlier call saw no at its default of 0.
        CheckButtons();

    }

    void CheckLevels()
    {
        // The clamp in Start keeps this loop within three entries of levelimg.
        for (int i = 0; i < totallevels; i++)
        {
            levelimg[i].transform.GetChild(0).transform.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Button handler that gives the clicked button, taken from the EventSystem's current
    /// selection, a 0.5 s pulse from 1/1.1 of its scale. Moves and scene loads are delayed by the
    /// same 0.5 s.
    /// </summary>
    public void LevelActions(string name1)
    {
        GameObject currentSelected = EventSystem.current.currentSelectedGameObject;
        iTween.ScaleFrom(currentSelected, iTween.Hash("x", currentSelected.gameObject.transform.localScale.x / 1.1f, "y", currentSelected.gameObject.transform.localScale.x / 1.1f, "time", 0.5f));

        if (name1 == "Left")
        {
            leftbtn.SetActive(true);
            Invoke("MoveLeft", 0.5f);
        }
        if (name1 == "Right")
        {
            Invoke("MoveRight", 0.5f);
        }
        if (name1 == "Dressing")
        {
            // Opens only while the button's first child is inactive; for levelimg entries,
            // CheckLevels hides that child once the level is unlocked.
            if (!currentSelected.transform.GetChild(0).transform.gameObject.activeInHierarchy)
            {
                currentlevel = 1;
                level = 1;
                levelname = "MainGame new code";
                Invoke("OpenLevel", 0.5f);
            }

        }
        if (name1 == "Leg")
        {
            if (!currentSelected.transform.GetChild(0).transform.gameObject.activeInHierarchy)
            {
                print("r2");
                currentlevel = 2;
                level = 2;
                levelname = "spa new code";
                Invoke("OpenLevel", 0.5f);

            }
        }
        if (name1 == "Face")
        {
            if (!currentSelected.transform.GetChild(0).transform.gameObject.activeInHierarchy)
            {
                print("r1");
                currentlevel = 3;
                level = 3;
                levelname = "DressUp";
                Invoke("OpenLevel", 0.5f);

            }
        }

    }
    /// <summary>
    /// Uses the levelname set just before the Invoke.
    /// </summary>
    void OpenLevel()
    {
        print(level);
        SceneManager.LoadScene(levelname);
    }

    /// <summary>
    /// Steps forward one panel (no + 1) up to 2, tweening the holder to -no*1000 and swapping the
    /// visible caption; at panel 2 only the buttons and locks are refreshed.
    /// </summary>
    void MoveLeft()
    {
        if (no < 2)
        {
            no = no + 1;
            int currentindex = no * 1000;
            iTween.MoveTo(holder, iTween.Hash("x", -currentindex, "islocal", true, "time", 0.5f));
            iTween.ScaleFrom(downstrip, iTween.Hash("x", 0, "y", 0));
            texts[no - 1].SetActive(false);
            texts[no].SetActive(true);
        }
        CheckButtons();
        CheckLevels();
    }

    /// <summary>
    /// Only indices 0, 1 and 2 are handled; any other value leaves both arrows as they were.
    /// </summary>
    void CheckButtons()
    {
        if (no == 0)
        {
            leftbtn.SetActive(false);
            rightbtn.SetActive(true);
        }
        if (no == 1)
        {
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
        }
        if (no == 2)
        {
            leftbtn.SetActive(true);
            rightbtn.SetActive(false);
        }
    }

    /// <summary>
    /// Steps back one panel (no - 1) down to 0, mirroring MoveLeft; at panel 0 nothing slides.
    /// </summary>
    void MoveRight()
    {
        if (no > 0)
        {
            no = no - 1;
            int currentindex = no * 1000;
            iTween.MoveTo(holder, iTween.Hash("x", -currentindex, "islocal", true, "time", 0.5f));
            iTween.ScaleFrom(downstrip, iTween.Hash("x", 0, "y", 0));
            texts[no + 1].SetActive(false);
            texts[no].SetActive(true);

        }
        CheckButtons();
        CheckLevels();
    }
}
