using UnityEngine;
//for button in editor to have appear
using UnityEngine.UI;

public class EquipCollectButton : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Requires a Button on this same object; without one, Start throws and no click is ever
        // wired.
        Button btn = gameObject.GetComponent<Button>();
        btn.onClick.AddListener(buttonClicked);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void buttonClicked()
    {
        // The parent object's name identifies the slot, so renaming the parent changes which gear
        // is collected.
        EquipmentManager.Instance.collectNewEquipClicked(gameObject.transform.parent.name);
    }
}
