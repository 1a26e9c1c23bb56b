using UnityEngine;

/// <summary>
/// Counts down a skill's active time, then its cooldown once it is no longer active.
/// </summary>
public class ActiveSkill : MonoBehaviour
{

	//public game variables
	public float cooldown;
	public float timeActive;

	public bool isActive;
    public bool particlesActive;
    public GameObject particles;



	// Update is called once per frame
	void Update ()
	{
		if (isActive)
		{
			timeActive -= Time.deltaTime;

			//deactivate
			if (timeActive <= 0)
			{
				isActive = false;
			}
		} else
		{
			// While inactive, the remaining active time is held at 0.
			timeActive = 0;

			// Cooldown runs only while the skill is inactive. The last step can go slightly below
			// zero.
			if (cooldown > 0)
			{
				cooldown -= Time.deltaTime;
			}
		}
    }





}
