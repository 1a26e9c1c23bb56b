/*
 * Each frame, scales the "Fill" child to the enemy's health fraction, clamped at zero, and keeps
 * the bar at a point beside the enemy; destroys itself once the enemy is gone.
 */
using UnityEngine;

public class EnemyHealthBar : MonoBehaviour {

	public Enemy enemy;
	double maxHealth;

	void Start () {
	}
	
	void Update () {

		if (enemy) {
			double healthPercentage = enemy.health / enemy.maxHealth;
			if (healthPercentage <= 0) {
			healthPercentage = 0;
			}
			GameObject fill = gameObject.transform.FindChild ("Fill").gameObject;
			fill.transform.localScale = new Vector3 ((float)healthPercentage, 1, 1);
			UtilityMethods.MoveUiElementToWorldPosition (GetComponent<RectTransform> (), enemy.transform.position + new Vector3 (0, 0, 1)); 
		} else {
			Destroy (gameObject);
		}
	}
}
