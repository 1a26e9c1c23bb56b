using UnityEngine;

/// <summary>
/// Grows the object uniformly without limit.
/// </summary>
public class AutoScaler : MonoBehaviour {

	public float scaleSpeed = 0f;
	
	// Update is called once per frame
	void Update () {
		// scaleSpeed is units per second; at 0 nothing changes, below 0 it shrinks and may flip.
		transform.localScale += new Vector3(scaleSpeed,scaleSpeed,scaleSpeed) * Time.deltaTime;
	}
}
