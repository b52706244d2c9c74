/*
 * Plays the second clip of SoundManager through LoopSoundManager whenever this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundTest : MonoBehaviour
{

 public void Start()
    {
      
    }
    void OnMouseDown()
    {
        LoopSoundManager.Instance.Playclip(SoundManager.Instance.Clips[1]);
    }

   


}
