/*
 * Pause menu handlers. _Resume restarts the looping sound, shows the pause and home button images
 * again, and hides the pause page. changehome resumes the sound and then loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resume : MonoBehaviour
{
    public GameObject btnPause;
    public GameObject btnHome;
    public GameObject pausePage;

    // Use this for initialization
    void Start()
    {

    }

    public void _Resume()
    {
        LoopSoundManager.Instance.Resume();
        btnHome.GetComponent<Image>().enabled = true;
        btnPause.GetComponent<Image>().enabled = true;
        pausePage.SetActive(false);
    }

    public void changehome()
    {
        LoopSoundManager.Instance.Resume();
        Application.LoadLevel("Menu");
    }


}
