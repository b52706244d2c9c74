using UnityEngine;
using UnityEngine.UI;

public class shakeButton : MonoBehaviour {

	public float speed;
	public float amount;


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// The offset is recomputed from zero each frame, so the button jitters around its parent's
		// origin and scales with frame time.
		Vector3 pos = Time.deltaTime * Random.insideUnitCircle * amount;
		transform.localPosition = new Vector3(pos.x , pos.y, transform.localPosition.z);

	}
}
