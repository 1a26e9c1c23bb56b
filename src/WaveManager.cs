/*
 * Builds and releases enemy waves only while GameManager's firstPlay is zero. When needNewWave is
 * set, CreateWave fills enemiesToSpawn with random prefabs from the pool picked by the wave
 * number's place in a ten-wave cycle. SpawnWave then releases them one per interval at the first
 * waypoint. Once the queue is empty and EnemyManager reports no enemies, an active farmCheck
 * requests another wave; otherwise the boss for the current cycle slot is spawned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class WaveManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this manager; the last instance to awaken replaces
    /// any earlier one.
    /// </summary>
    public static WaveManager Instance;
    
    /// <summary>
    /// Pool 1 serves wave numbers ending in 1 or 6, up to pool 5 for those ending in 5 or 0; any
    /// pool in use needs at least one prefab, since index 0 of an empty list is out of range.
    /// </summary>
    public List<GameObject> enemiesWave1 = new List<GameObject>();
    public List<GameObject> enemiesWave2 = new List<GameObject>();
    public List<GameObject> enemiesWave3 = new List<GameObject>();
    public List<GameObject> enemiesWave4 = new List<GameObject>();
    public List<GameObject> enemiesWave5 = new List<GameObject>();

    /// <summary>
    /// CreateWave appends to its list and SpawnWave takes from the front.
    /// </summary>
    public EnemyWave enemiesToSpawn;

    public GameObject bossWave1;
    public GameObject bossWave2;
    public GameObject bossWave3;
    public GameObject bossWave4;
    public GameObject bossWave5;
    public GameObject farmCheck;

    /// <summary>
    /// Seconds since the last spawn tick, reset by CreateWave and by each tick.
    /// </summary>
    private float spawnCounter;
    
    /// <summary>
    /// Starts true so the first eligible frame builds a wave before spawning.
    /// </summary>
    public bool needNewWave = true;

    private void Awake()
    {
        Instance = this;
    }
    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.firstPlay != 0)
        {
            return;
        }
        else
        {
            if (needNewWave)
            {
                CreateWave();
            }

            SpawnWave();
        }
    }

    void CreateWave()
    {
        // Wave size is 15 minus bpFearTacticsLevel, so level 3 gives 12 enemies.
        int EnemiesMax = 15;
        EnemiesMax -= GameManager.Instance.bpFearTacticsLevel;
        int numberOfEnemiesSpawn = 0;
        // The do-while adds at least one enemy even if EnemiesMax falls to 1 or below.
        do
        {
            numberOfEnemiesSpawn++;
            // For example, wave 17 gives 7 and draws from enemiesWave2.
            int waveInCycle = GameManager.Instance.waveNumber % 10;//repeats all enemy types every 10 waves
            if (waveInCycle == 1 || waveInCycle == 6)
            {
                // Integer Random.Range excludes the upper bound, so every index of the pool can be
                // chosen.
                int enemyNumberWave1 = UnityEngine.Random.Range(0, enemiesWave1.Count);
                enemiesToSpawn.listOfEnemies.Add(enemiesWave1[enemyNumberWave1]);
            }
            else if(waveInCycle == 2 || waveInCycle == 7)
            {
                int enemyNumberWave2 = UnityEngine.Random.Range(0, enemiesWave2.Count);
                enemiesToSpawn.listOfEnemies.Add(enemiesWave2[enemyNumberWave2]);
            }
            else if(waveInCycle == 3 || waveInCycle == 8)
            {
                int enemyNumberWave3 = UnityEngine.Random.Range(0, enemiesWave3.Count);
                enemiesToSpawn.listOfEnemies.Add(enemiesWave3[enemyNumberWave3]);
            }
            else if(waveInCycle == 4 || waveInCycle == 9)
            {
                int enemyNumberWave4 = UnityEngine.Random.Range(0, enemiesWave4.Count);
                enemiesToSpawn.listOfEnemies.Add(enemiesWave4[enemyNumberWave4]);
            }
            else if (waveInCycle == 5 || waveInCycle == 0)
            {
                int enemyNumberWave5 = UnityEngine.Random.Range(0, enemiesWave5.Count);
                enemiesToSpawn.listOfEnemies.Add(enemiesWave5[enemyNumberWave5]);
            }
        } while (numberOfEnemiesSpawn < EnemiesMax);
        
        // Clearing the flag stops Update from appending another wave next frame; zeroing the
        // counter delays the first spawn by a full interval.
        needNewWave = false;
        spawnCounter = 0.0f;
    }
    
    void SpawnWave()
    {
        if (enemiesToSpawn != null)
        {
            spawnCounter += Time.deltaTime;
            float spawnInterval = 1f;
            // With speedBoostOn equal to 1 the interval is 0.5 seconds, doubling the spawn rate.
            if (GameManager.Instance.speedBoostOn == 1)
            {
                spawnInterval /= 2;
            }
            if (spawnCounter >= spawnInterval)
            {
                // Reset to zero rather than reduced by the interval, so time past the interval is
                // dropped.
                spawnCounter = 0;
                if (enemiesToSpawn.listOfEnemies.Count != 0)
                {
                    // Releases the front prefab at the spawn position, then removes it from the
                    // queue.
                    Instantiate(enemiesToSpawn.listOfEnemies[0], WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                    enemiesToSpawn.listOfEnemies.RemoveAt(0);
                }
                else
                {
                    // Acts only after the queue is drained and EnemyManager's list is empty.
                    if (EnemyManager.Instance.Enemies.Count == 0)
                    {
                        PlayManager.Instance.playedWaveOnce = true;
                        // An active farmCheck repeats normal waves for the same waveNumber; when
                        // it is inactive the boss for this slot appears instead.
                        if (farmCheck.activeSelf)
                        {
                            needNewWave = true;
                        }
                        else
                        {
                            SoundManager.Instance.playBoss();
                            // Same ten-wave mapping as CreateWave, so the boss matches the pool
                            // just used.
                            int waveInCycle = GameManager.Instance.waveNumber % 10;//repeats all enemy types every 10 waves
                            if (waveInCycle == 1 || waveInCycle == 6)
                            {
                                Instantiate(bossWave1, WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                            }
                            else if(waveInCycle == 2 || waveInCycle == 7)
                            {
                                Instantiate(bossWave2, WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                            }
                            else if(waveInCycle == 3 || waveInCycle == 8)
                            {
                                Instantiate(bossWave3, WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                            }
                            else if(waveInCycle == 4 || waveInCycle == 9)
                            {
                                Instantiate(bossWave4, WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                            }
                            else if(waveInCycle == 5 || waveInCycle == 0)
                            {
                                Instantiate(bossWave5, WayPointManager.Instance.GetSpawnPosition(0), Quaternion.identity);
                            }
                            
                            
                        }
                    }
                }
            }
        }
    }
}
