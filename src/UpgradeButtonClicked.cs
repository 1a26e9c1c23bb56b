/*
 * Hooks the Button on this object in Start and forwards each click to TowerManager, identifying
 * the button by its parent object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeButtonClicked : MonoBehaviour
{
    void Start()
    {
        Button btn = gameObject.GetComponent<Button>();
        
        btn.onClick.AddListener(buttonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void buttonClicked()
    {
        TowerManager.Instance.doButtonClicked(gameObject.transform.parent.name);
    }
}
