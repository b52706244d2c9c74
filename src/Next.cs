/*
 * A level-complete screen. On start it advances the saved unlock count when the level just
 * finished is the highest unlocked one, requests a rotation ad, and staggers pop-in tweens for the
 * board and buttons. The buttons go to the menu, go to level selection, or share a link. Replay
 * resets the bubble counter and reloads the scene for LevelSelection.level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Next : MonoBehaviour {

    public GameObject bg;
    public GameObject Weldone_Board;
    public GameObject framePic;
    public GameObject homebtn;
    public GameObject Replay;
    public GameObject NextBtn;
    public GameObject ShareBtn;
    string levelname;




    // Use this for initialization
    void Start()
    {
        print(PlayerPrefs.GetInt("LevelUnlocked"));
        print(LevelSelection.level);
        // Unlocks only when the newest level is finished; replaying level 1 while LevelUnlocked is
        // 3 leaves the count as it is.
        if (LevelSelection.level == PlayerPrefs.GetInt("LevelUnlocked"))
       {
            print("nnnn");
            PlayerPrefs.SetInt("LevelUnlocked", LevelSelection.level + 1);
        }
        // The ad helper is a static reference that may not exist, so it is checked first.
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds( LevelSelection.level, AdsPageType.lc, false);
        }
            menuanim();
    }

    void menuanim()
    {
        // Each element scales up from 1% size with delays from 0.2 to 0.98 s, so they appear one
        // after another.
        iTween.FadeFrom(bg.gameObject, iTween.Hash("alpha", 200, "time", 0.5, "delay", 0.2));
        iTween.ScaleFrom(Weldone_Board.gameObject, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.7, "delay", 0.3, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        iTween.ScaleFrom(framePic.gameObject, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.7, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
        iTween.ScaleFrom(homebtn, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.5, "delay", 0.7,  "easetype", iTween.EaseType.easeOutBack, "islocal", true));
        iTween.ScaleFrom(NextBtn, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.5, "delay", 0.9, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
        iTween.ScaleFrom(Replay, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.5, "delay", 0.9, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
        iTween.ScaleFrom(ShareBtn, iTween.Hash("x", 0.01, "y", 0.01, "time", 0.5, "delay", 0.98, "easetype", iTween.EaseType.easeOutBack, "islocal", true));
    }

    public void clicked_home()
    {
        
        Application.LoadLevel("Menu");
    }
    public void clicked_Replay()
    {
        // Cleared before the reload so the replayed level counts bubbles from zero again.
        bubbleSoapGrow.count = 0;
        // Only levels 1 to 3 map to scenes, with the same names LevelSelection uses; any other
        // value loads nothing.
        if (LevelSelection.level == 1)
        {
            levelname = "MainGame new code";
            Invoke("OpenLevel", 0.5f);
        }
        if (LevelSelection.level == 2)
        {
            levelname = "spa new code";
            Invoke("OpenLevel", 0.5f);
        }
        if (LevelSelection.level == 3)
        {
            levelname = "DressUp";
            Invoke("OpenLevel", 0.5f);
        }
    }

   void OpenLevel()
    {
        SceneManager.LoadScene(levelname);
    }

    public void clicked_Next()
    {
        print("Next Clicked");
        Application.LoadLevel("LevelSelection");
    }

    public void clicked_Share()
    {
        GirlGameConfigs.mee.shareFB("http://games.example/princesssalon/fb/");
    }

}
