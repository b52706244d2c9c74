/*
 * Moves this object back and forth forever between its start position and pointB.
 */
using UnityEngine;
using System.Collections;

public class arrowPingPong : MonoBehaviour {

	public Vector3 pointB;

	IEnumerator Start() {
		Vector3 pointA = transform.position;
		while (true) {
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, 3.0f));
			yield return StartCoroutine(MoveObject(transform, pointB, pointA, 3.0f));
		}
	}
	
	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		// The 2.5 factor makes each leg take time/2.5 seconds: 1.2 seconds for the 3.0 passed in.
		float rate = 2.5f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
