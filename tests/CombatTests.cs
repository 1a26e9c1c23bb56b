/*
 * Runs combat end to end through Play. Each test starts a saved game, builds towers with taps,
 * moves time on with Play.Wait, then checks GameManager counters, live objects and what the Engine
 * recorded, such as sounds played and errors. Play.Playing lets WaveManager spawn the real waves,
 * while Play.Field holds the waves back so that a test can place its own enemies. Play.Live lists
 * only active copies, so counts of shots and coins leave out the prefabs.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CombatTests
{
	[Fact]
	public void AWaveWalksThePathAndItsBossKillBringsTheNextWave()
	{
		// Damage is saved as a string before start so it is read on load; it is set high so that
		// one tower can clear the wave, boss included, within the waits below.
		Play.Playing(() => PlayerPrefs.SetString("Tower 1 Damage", "1000"));
		Play.Build(1, "TowerSlot_01");
		Play.Wait(1f);
		// One second in, exactly one enemy has been taken from the spawn list, leaving 14.
		Assert.Equal(14, WaveManager.Instance.enemiesToSpawn.listOfEnemies.Count);
		Vector3 first = EnemyManager.Instance.Enemies[0].transform.position;
		// The first enemy starts near x = -10 on the z = 0 line.
		Assert.InRange(first.x, -10f, -9.8f);
		Assert.Equal(0, first.z);

		// Twenty more seconds must be enough for the wave and its boss to die, so the game is on
		// wave 2 with one boss kill counted.
		Play.Wait(20);
		Assert.Equal(2, GameManager.Instance.waveNumber);
		Assert.Equal(1, GameManager.Instance.achBossesKilled);
		Assert.Equal(15, GameManager.Instance.enemyBaseHp);
		Assert.Contains("boss", Engine.playedSounds);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AnEscapingBossRepeatsTheWave()
	{
		Play.Playing();
		Play.Build(1, "TowerSlot_01");
		Enemy boss = null;
		// Checks once a second, for up to 120 seconds, and stops at the first second the boss is
		// found.
		for (int i = 0; i < 120 && boss == null; i++)
		{
			Play.Wait(1);
			boss = EnemyManager.Instance.Enemies.Find(e => e.type == EnemyType.Boss);
		}
		Assert.Contains("boss", Engine.playedSounds);
		// frostEffect is private, so it is read by reflection; half a second after the Snowblower
		// frost it must exist.
		boss.frostEnemy(TowerType.Snowblower);
		Play.Wait(0.5f);
		GameObject frost = (GameObject)typeof(Enemy).GetField("frostEffect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(boss);
		// A GameObject converts to false once Unity has destroyed it, so these asserts test
		// whether the object is still alive.
		Assert.True(frost);
		// Keeps re-applying frost every half second, for up to 60 seconds, while the boss object
		// lives.
		for (int i = 0; i < 120 && boss; i++)
		{
			boss.frostEnemy(TowerType.Snowblower);
			Play.Wait(0.5f);
		}
		// The boss is gone without being killed: the frost effect went with it, the wave stays 1
		// and no boss kill is counted.
		Assert.False(boss);
		Assert.False(frost);
		Assert.Equal(1, GameManager.Instance.waveNumber);
		Assert.Equal(0, GameManager.Instance.achBossesKilled);
		// The wave's spawn list has been refilled; 14 or 15 depending on whether the repeat's
		// first enemy has spawned yet.
		Assert.InRange(WaveManager.Instance.enemiesToSpawn.listOfEnemies.Count, 14, 15);
	}

	[Fact]
	public void KillsPayGoldAfterTwoSecondsAndCountForTheTower()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Enemy enemy = Play.Enemy(-9, 0);
		// With health 1 the first hit kills.
		enemy.health = 1;
		double gold = GameManager.Instance.goldAmt;
		Play.Wait(1.5f);
		Assert.False(enemy);
		// Gold is unchanged right after the kill, because it comes from the coin two seconds
		// later.
		Assert.Equal(gold, GameManager.Instance.goldAmt);
		Assert.Equal(1, GameManager.Instance.tower1Kills);
		Assert.Equal(1, GameManager.Instance.achEnemiesKilled);

		// One kill in a hundred drops a chest, worth ten.
		CoinDropManager coin = Play.Live<CoinDropManager>()[0];
		// The expected amount reads isChest, so the check passes whether a coin or a chest
		// dropped.
		Play.Wait(2);
		Assert.Equal(gold + (coin.isChest ? 10 : 1), GameManager.Instance.goldAmt);
		Assert.Contains("coin", Engine.playedSounds);
		Assert.Empty(EnemyManager.Instance.Enemies);
	}

	[Fact]
	public void ATowerTargetsOnlyLivingEnemiesInItsRange()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Enemy dead = Play.Enemy(-9, 0);
		// A dead enemy in reach and a live one at x = 5, out of reach, must draw no shot in 1.1
		// seconds.
		dead.isDead = true;
		Play.Enemy(5, 0);
		Play.Wait(1.1f);
		Assert.Empty(Play.Live<ProjectileKnight>());

		// A living enemy in reach draws a shot within 0.1 s, and that shot follows this enemy.
		Enemy near = Play.Enemy(-9, 0);
		Play.Wait(0.1f);
		List<ProjectileKnight> shots = Play.Live<ProjectileKnight>();
		Assert.Single(shots);
		Assert.Same(near, shots[0].enemyToFollow);
	}

	[Fact]
	public void AMultiTowerShootsTwoEnemies()
	{
		Play.Field(() => PlayerPrefs.SetString("Gold", "1000"));
		Play.Build(6, "TowerSlot_01");
		// Three enemies 0.2 apart: after 1.6 s the first two are hurt and the third is not, so
		// tower 6 hits two targets.
		Enemy one = Play.Enemy(-9, 0);
		Enemy two = Play.Enemy(-9.2f, 0);
		Enemy third = Play.Enemy(-9.4f, 0);
		Play.Wait(1.6f);
		Assert.True(one.health < one.maxHealth);
		Assert.True(two.health < two.maxHealth);
		Assert.Equal(third.maxHealth, third.health);
	}

	[Fact]
	public void AProjectileWhoseEnemyDiedHitsNothing()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Enemy enemy = Play.Enemy(-9, 0);
		Play.Wait(1f);
		// The enemy is marked dead before the shot lands; the shot must be destroyed without
		// taking any health.
		ProjectileKnight shot = Play.Live<ProjectileKnight>()[0];
		enemy.isDead = true;
		double health = enemy.health;
		Play.Wait(0.1f);
		Assert.False(shot);
		Assert.Equal(health, enemy.health);
	}

	[Fact]
	public void CritHitsAreCountedForTheAchievementAndTheCritsMission()
	{
		// A saved crit chance of 100 makes the first hit a crit; mission 1 is set to the crits
		// mission at 0 so that one crit reads as 1.
		Play.Field(() => PlayerPrefs.SetFloat("Tower 1 Crit Chance", 100));
		GameManager.Instance.mission1Title = "crits";
		GameManager.Instance.mission1Value1 = 0;
		Play.Build(1, "TowerSlot_01");
		Play.Enemy(-9, 0);
		Play.Wait(1.5f);
		Assert.Equal(1, GameManager.Instance.achCritHits);
		Assert.Equal(1, GameManager.Instance.mission1Value1);
		Assert.Contains("crit", Engine.playedSounds);
	}

	[Fact]
	public void TheRocketTurretsFumesReachEveryEnemy()
	{
		Play.Field(() => PlayerPrefs.SetString("Gold", "100000"));
		Play.Build(17, "TowerSlot_20");
		// Three enemies on x = 0 at z 5 to 7, each with 1 health; the Rocket Turret's first skill
		// must kill all of them in the same tap, with no wait.
		List<Enemy> enemies = new List<Enemy> { Play.Enemy(0, 5), Play.Enemy(0, 6), Play.Enemy(0, 7) };
		enemies.ForEach(e => e.health = 1);
		Play.Tap("TowerManager.towerClicked Rocket Turret");
		Play.Tap("TowerManager.skill1Clicked");
		Assert.All(enemies, e => Assert.True(e.isDead));
		Assert.Empty(EnemyManager.Instance.Enemies);
	}
}
