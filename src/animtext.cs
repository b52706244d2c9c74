using UnityEngine;
using System.Collections;

public class animtext : MonoBehaviour {
	public Sprite[] frames = new Sprite[1];
	public float _speed = 1;
	
	private SpriteRenderer spr;
	
	private bool isloop;
	// Use this for initialization
	void Awake()
	{
		spr = GetComponent<SpriteRenderer>();
		PlayAnim(true,_speed);
	}
	
	void Start () 
	{
		PlayAnim(true,_speed);
	}
	
	public void PlayAnim(bool loop,float speed)
	{
		isloop = loop;
		_speed = speed;
		// A new play replaces the running one, so Awake's and Start's calls leave one loop.
		StopAllCoroutines();
		StartCoroutine(FramePlay());
	}
	
	/// <summary>
	/// Shows each frame for _speed seconds. If isloop is set, it waits one second and starts again.
	/// </summary>
	IEnumerator FramePlay()
	{
		for( int i = 0; i< frames.Length; i ++ )
		{
			spr.sprite = frames[i];
			yield return new WaitForSeconds(_speed);
		}
		if(isloop)
		{
			yield return new WaitForSeconds(1.0f);
			StartCoroutine(FramePlay());
		}
	}
}
