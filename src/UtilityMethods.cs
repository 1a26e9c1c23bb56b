/*
 * Static helpers that turn a transform toward a point a step per frame and place a UI element over
 * a world position through the main camera.
 */
using UnityEngine;

public static class UtilityMethods {
	public static Quaternion SmoothlyLook(Transform fromTransform, Vector3 toVector3) {
		// An equal position would give a zero look direction, so the current rotation is kept.
		if (fromTransform.position == toVector3) {
			return fromTransform.localRotation;
		}
		var rotation = fromTransform.localRotation;
		var toRotation = Quaternion.LookRotation(toVector3 - fromTransform.position);

		return Quaternion.Slerp(rotation, toRotation, Time.deltaTime * 10);
	}

	public static void MoveUiElementToWorldPosition(RectTransform rectTransform, Vector3 worldPosition) {
		Vector2 screenPosition = Camera.main.WorldToScreenPoint(worldPosition);

		rectTransform.position = screenPosition;
	}
}
