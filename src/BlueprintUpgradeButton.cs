/*
 * Wires this button's click to upgradeBlueprintClicked, passing the parent cell's name as the
 * blueprint key.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlueprintUpgradeButton : MonoBehaviour
{


	void Start()
	{
		Button button = gameObject.GetComponent<Button>();
		button.onClick.AddListener(buttonClicked);
	}


	void Update()
	{

	}

	public void buttonClicked()
	{
		BlueprintTableManager.Instance.upgradeBlueprintClicked (gameObject.transform.parent.name);
	}

}
