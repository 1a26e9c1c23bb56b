/*
 * Holds the path for the current map: each candidate list is filled in the Inspector, and Start
 * copies the one matching GameManager's mapToUse into WayPoints, which GetSpawnPosition reads.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

[System.Serializable]
public class WayPointManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake so WaveManager can fetch spawn positions.
    /// </summary>
    public static WayPointManager Instance;
    public List<Transform> WayPoints = new List<Transform>();
    public List<Transform> WayPoints1 = new List<Transform>();
    public List<Transform> WayPoints2 = new List<Transform>();
    public List<Transform> WayPoints3 = new List<Transform>();
    public List<Transform> WayPoints4 = new List<Transform>();
    public List<Transform> WayPoints5 = new List<Transform>();

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // A mapToUse outside 1 to 5 leaves WayPoints as serialized.
        if (GameManager.Instance.mapToUse == 1)
        {
            // Copying keeps later edits to WayPoints from changing the source list.
            WayPoints = new List<Transform>(WayPoints1);
        }
        else if (GameManager.Instance.mapToUse == 2)
        {
            WayPoints = new List<Transform>(WayPoints2);
        }
        else if (GameManager.Instance.mapToUse == 3)
        {
            WayPoints = new List<Transform>(WayPoints3);
        }
        else if (GameManager.Instance.mapToUse == 4)
        {
            WayPoints = new List<Transform>(WayPoints4);
        }
        else if (GameManager.Instance.mapToUse == 5)
        {
            WayPoints = new List<Transform>(WayPoints5);
        }
    }

    public Vector3 GetSpawnPosition(int pathIndex)
    {
        // Returns the first waypoint whatever pathIndex is; WayPoints must hold at least one
        // entry.
        return WayPoints[0].position;
    }
}
