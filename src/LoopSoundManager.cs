using UnityEngine;

/// <summary>
/// Plays the music on loop through its AudioSource; the object is kept through scene loads.
/// </summary>
public class LoopSoundManager : MonoBehaviour
{
	public static LoopSoundManager Instance;
	AudioSource source;

	void Awake()
	{
		Instance = this;
		source = GetComponent<AudioSource>();
		DontDestroyOnLoad(gameObject);
	}

	public void Playclip(AudioClip clip)
	{
		source.clip = clip;
		source.loop = true;
		source.Play();
	}

	/// <summary>
	/// Carries on the loop where it was paused.
	/// </summary>
	public void Resume()
	{
		source.UnPause();
	}
}
