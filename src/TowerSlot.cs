/*
 * Spins a tower slot slowly and, while the mouse is over it, shows the shared range circle from
 * TowerManager at the slot's parent position, sized to the range of the clicked row's tower;
 * leaving or disabling the slot hides it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class TowerSlot : MonoBehaviour {

	public float rotationsPerMinute = 5f;

	// Use this for initialization
	void Start () {	}

	void OnDisable() {
		TowerManager.Instance.rangeHoverCircle.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		// 6 is 360 degrees over 60 seconds, so rotationsPerMinute 5 turns the slot 30 degrees per
		// second.
		transform.Rotate(0f, 6.0f * rotationsPerMinute * Time.deltaTime, 0f);
	}

	void OnMouseOver() {
		// Only builds the circle when it is hidden, so repeated OnMouseOver calls do not rescale
		// or move it.
		if(!TowerManager.Instance.rangeHoverCircle.activeSelf) {
			GameObject range_hoverObj = TowerManager.Instance.rangeHoverCircle;
			GameObject range = range_hoverObj.transform.FindChild("Range").gameObject;
			// Range is doubled because the scale sets the circle's diameter; a range of 3 gives a
			// width and depth of 6, with height flattened to 0.
			float lvlRange = TowerManager.Instance.getTowerRange(TowerManager.Instance.rowClicked) * 2.0f;
			range.transform.localScale = new Vector3(lvlRange, 0.0f, lvlRange);

			range_hoverObj.SetActive(true);
			range_hoverObj.transform.localPosition = transform.parent.localPosition;
		}
	}

	void OnMouseExit() {
		TowerManager.Instance.rangeHoverCircle.SetActive(false);
	}
}
