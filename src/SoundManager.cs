using UnityEngine;

/// <summary>
/// Holds the scene's clips: Clips[0] is the level-selection music, Clips[1] the level music.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;
	public AudioClip[] Clips;

	void Awake()
	{
		Instance = this;
	}
}
