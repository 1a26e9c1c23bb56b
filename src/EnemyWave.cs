/*
 * Serializable data for one enemy wave: its enemy objects and the delay between spawns.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EnemyWave
{
    public float timeBetweenSpawnsInSeconds = 1.0f;
    public List<GameObject> listOfEnemies = new List<GameObject>();
}
