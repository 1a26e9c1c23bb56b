// The example's two scenes, built in code. Only what the scripts instantiate or read by index is
// made here, with the game's own components on it; panels, texts, sprites, sounds and the other
// art are the engine stand-in's blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The towers' object names in TowerType order, as TowerManager matches them.
	/// </summary>
	public static readonly string[] towerNames = {
		"Knight", "Snowblower", "Axe Thrower", "Giant", "Spider", "Turret", "Marine", "Minotaur", "Ice Giant", "Golem",
		"Compsognathus", "Sharpshooter", "Dragon Boar", "Cyclops", "Tank", "Flamethrower", "Rocket Turret", "Forest Guard", "Ice Rhino", "Mage Tower"
	};

	/// <summary>
	/// Host.Start calls this before loading "Loading", so both builders are known before any scene
	/// loads. The names must match the strings later passed to LoadScene, such as Host's "Loading"
	/// and PlayManager's "Game" when a prestige reloads the scene.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Loading", loading);
		Engine.AddScene("Game", game);
	}

	/// <summary>
	/// The loading scene holds only the LoadingScreenManager, whose loadingText Host.Start prints.
	/// Host keeps stepping frames until a GameManager exists, and only the Game builder makes one.
	/// </summary>
	static void loading()
	{
		new GameObject("LoadingScreenManager").AddComponent<LoadingScreenManager>();
	}

	/// <summary>
	/// SetParent with false keeps the new object's local values, so a child made here starts at its
	/// parent's origin rather than at the world origin.
	/// </summary>
	static T make<T>(string name, Transform parent = null) where T : Component
	{
		GameObject g = new GameObject(name);
		if (parent != null)
		{
			g.transform.SetParent(parent, false);
		}
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The same as make, but it always parents the object and returns the bare GameObject, for
	/// holders and cells that get their components later or not at all.
	/// </summary>
	static GameObject child(GameObject parent, string name)
	{
		GameObject g = new GameObject(name);
		g.transform.SetParent(parent.transform, false);
		return g;
	}

	/// <summary>
	/// Unlike make and child, the object has no parent and is inactive unless told otherwise. The
	/// Prefabs holder relies on that default.
	/// </summary>
	static GameObject panel(string name, bool active = false)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// A button of the panel, wired to a handler.
	/// </summary>
	static Button button(GameObject panel, string name, object target, string handler)
	{
		Button b = child(panel, name).AddComponent<Button>();
		// CreateDelegate binds the named instance method of target, which must take no arguments
		// and return void to fit UnityAction. Otherwise building the scene throws an
		// ArgumentException. These listeners are what Host.tap tries through Engine.Click before
		// it calls a handler directly.
		b.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, handler));
		return b;
	}

	static void set(object target, string field, object value)
	{
		// GetField(string) finds only public instance fields. A wrong or non-public name gives
		// null, and the SetValue call then throws, so every name built in the loops below must
		// match a field exactly.
		target.GetType().GetField(field).SetValue(target, value);
	}

	static void game()
	{
		// Made first, so Host.Start's wait for a GameManager ends once this scene has been built.
		make<GameManager>("GameManager");
		Camera camera = make<Camera>("Main Camera");
		camera.gameObject.AddComponent<AudioSource>();
		SoundManager sound = make<SoundManager>("SoundManager");
		sound.gameObject.AddComponent<AudioSource>();
		// The camera and the SoundManager each get their own AudioSource.
		sound.mainCamera = camera;

		// Prefabs wait under an inactive holder: they never run, and their copies start active.
		Transform prefabs = panel("Prefabs").transform;

		TowerManager towerManager = make<TowerManager>("TowerManager");
		WaveManager waveManager = make<WaveManager>("WaveManager");
		WayPointManager wayPoints = make<WayPointManager>("WayPointManager");
		EnemyManager enemyManager = make<EnemyManager>("EnemyManager");
		PlayManager playManager = make<PlayManager>("PlayManager");
		UIManager ui = make<UIManager>("UIManager");
		EquipmentManager equipment = make<EquipmentManager>("EquipmentManager");
		AuraTableManager auras = make<AuraTableManager>("AuraTableManager");

		// The five maps share one layout: a straight path, with twenty slots a unit to its side.
		for (int map = 1; map <= 5; map++)
		{
			GameObject path = new GameObject("Path" + map);
			// The list is read from the field, not created, so WayPoints1 to WayPoints5 must
			// already hold lists. Each map gets three points at x = -10, 0 and 10.
			List<Transform> points = (List<Transform>)typeof(WayPointManager).GetField("WayPoints" + map).GetValue(wayPoints);
			for (int x = -10; x <= 10; x += 10)
			{
				GameObject point = child(path, "WayPoint");
				point.transform.localPosition = new Vector3(x, 0, 0);
				points.Add(point.transform);
			}
			GameObject slots = new GameObject("TowerSlots" + map);
			set(towerManager, "towerSlots" + map + "Object", slots);
			List<GameObject> slotList = (List<GameObject>)typeof(TowerManager).GetField("towerSlots" + map).GetValue(towerManager);
			for (int i = 0; i < 20; i++)
			{
				// The "00" format pads the number, giving TowerSlot_01 to TowerSlot_20.
				GameObject slot = child(slots, "TowerSlot_" + (i + 1).ToString("00"));
				slot.AddComponent<TowerSlot>();
				// i = 0 gives (-9.5, 0, 1), i = 1 gives (-8.5, 0, -1) and i = 19 gives (9.5, 0,
				// -1). The slots step one unit along x and swap sides of the path each time.
				slot.transform.localPosition = new Vector3(-9.5f + i, 0, i % 2 == 0 ? 1 : -1);
				slot.SetActive(false);
				slotList.Add(slot);
			}
		}

		// Entry 0 of each list is a blank. Tower number n (1 to 20) then indexes its own tower,
		// title, icon and skill icons directly, with no offset.
		towerManager.towers.Add(null);
		towerManager.towerTitleList.Add("");
		towerManager.towerIconList.Add(new Sprite());
		towerManager.towerSkillIconList1.Add(new Sprite());
		towerManager.towerSkillIconList2.Add(new Sprite());
		for (int n = 1; n <= 20; n++)
		{
			// n = 1 gives the first TowerType value. Its name picks both the "Projectile" class
			// and the "Tower" class from the game's assembly, so each TowerType name needs both
			// classes.
			string type = ((TowerType)(n - 1)).ToString();
			GameObject projectile = new GameObject("Projectile" + type);
			projectile.transform.SetParent(prefabs, false);
			projectile.AddComponent(typeof(Tower).Assembly.GetType("Projectile" + type));

			// Towers are not put under Prefabs. They stay in the scene but are made inactive just
			// below, and a Tower attacks only while it is active.
			GameObject tower = new GameObject(towerNames[n - 1]);
			Tower script = (Tower)tower.AddComponent(typeof(Tower).Assembly.GetType("Tower" + type));
			script.towerNum = n;
			// The tower's projectiles start from the tower's own position.
			script.towerPieceToAttack = tower.transform;
			set(script, "projectilePrefab", projectile);
			tower.SetActive(false);
			towerManager.towers.Add(tower);
			towerManager.towerTitleList.Add(towerNames[n - 1]);
			towerManager.towerIconList.Add(new Sprite { name = towerNames[n - 1] });
			towerManager.towerSkillIconList1.Add(new Sprite { name = towerNames[n - 1] + " Skill 1" });
			towerManager.towerSkillIconList2.Add(new Sprite { name = towerNames[n - 1] + " Skill 2" });
		}

		// The buttons of the tower's menu and of the placement panel, which the game enables while
		// mana, cooldowns, the move lock and the tutorial allow.
		towerManager.activeSkillsMenu = panel("activeSkillsMenu");
		button(towerManager.activeSkillsMenu, "Button 1", towerManager, "skill1Clicked");
		button(towerManager.activeSkillsMenu, "Button 2", towerManager, "skill2Clicked");
		button(towerManager.activeSkillsMenu, "Move Button", towerManager, "moveTower");
		towerManager.confirmTowerPanel = panel("confirmTowerPanel");
		button(towerManager.confirmTowerPanel, "ButtonYes", towerManager, "confirmPlacementClicked");
		button(towerManager.confirmTowerPanel, "ButtonNo", towerManager, "deniedPlacementClicked");

		GameObject skills = new GameObject("Skills");
		// Each public ActiveSkill field gets its own object under Skills, named after the field.
		// That is why bar.useSkill further down can read skill1Knight, and this loop has to run
		// first.
		foreach (FieldInfo field in typeof(TowerManager).GetFields())
		{
			if (field.FieldType == typeof(ActiveSkill))
			{
				field.SetValue(towerManager, make<ActiveSkill>(field.Name, skills.transform));
			}
		}

		// Five pools of enemies, and a boss for each.
		for (int pool = 1; pool <= 5; pool++)
		{
			List<GameObject> enemies = (List<GameObject>)typeof(WaveManager).GetField("enemiesWave" + pool).GetValue(waveManager);
			// Pool 2, for example, adds "Normal Enemy 2", "Slow Enemy 2" and "Fast Enemy 2" to
			// enemiesWave2 and stores "Boss Enemy 2" as bossWave2. The names come from the enum
			// values' names.
			foreach (EnemyType type in new[] { EnemyType.Normal, EnemyType.Slow, EnemyType.Fast, EnemyType.Boss })
			{
				Enemy enemy = make<Enemy>(type + " Enemy " + pool, prefabs);
				enemy.type = type;
				if (type == EnemyType.Boss)
				{
					set(waveManager, "bossWave" + pool, enemy.gameObject);
				}
				else
				{
					enemies.Add(enemy.gameObject);
				}
			}
		}
		waveManager.enemiesToSpawn = new EnemyWave();

		CoinDropManager coin = make<CoinDropManager>("Coin", prefabs);
		// The coin prefab carries its own text prefab, and both sit under the inactive Prefabs
		// holder.
		coin.textToSpawn = make<CoinDroppedText>("Coin Text", prefabs);
		playManager.coinPrefab = coin;
		ui.enemyHealthBarPrefab = make<EnemyHealthBar>("Health Bar", prefabs).gameObject;

		GameObject equipPrefab = new GameObject("Equip Cell");
		equipPrefab.transform.SetParent(prefabs, false);
		child(equipPrefab, "Button New Equip").AddComponent<EquipCollectButton>();
		child(equipPrefab, "Upgrade Button").AddComponent<EquipUpgradeButton>();
		// The item tables sit together on the holder that the claim pop-ups hide and show again.
		GameObject tableMenus = new GameObject("tableMenus");
		equipment.tableMenus = tableMenus;
		auras.tableMenus = tableMenus;
		EquipmentTableManager equipTable = make<EquipmentTableManager>("equipTable", tableMenus.transform);
		equipTable.tableCellPrefab = equipPrefab;
		equipTable.tableCellParent = child(equipTable.gameObject, "Equip Cells");
		// newEquipToClaim is added first, so tower n's equipment lands at index n of
		// towerEquipList.
		equipTable.towerEquipList.Add(equipment.newEquipToClaim = make<Equipment>("newEquipToClaim", equipment.transform));
		for (int n = 1; n <= 20; n++)
		{
			Equipment equip = make<Equipment>("tower" + n + "Equip", equipment.transform);
			set(equipment, "tower" + n + "Equip", equip);
			equipTable.towerEquipList.Add(equip);
		}

		for (int i = 1; i <= 9; i++)
		{
			// Nine aura entries, "Aura 1" to "Aura 9", kept as children of the aura manager.
			auras.auraTableList.Add(child(auras.gameObject, "Aura " + i));
		}

		// The menus whose managers sit on them start closed; each manager wakes when its panel
		// first opens.
		GameObject towerCell = new GameObject("Tower Cell");
		towerCell.transform.SetParent(prefabs, false);
		child(towerCell, "Upgrade Button").AddComponent<UpgradeButtonClicked>();
		// Unlike the equipment and blueprint tables, towersTable is not under tableMenus, so
		// hiding that holder leaves it as it is.
		TowersTableManager towersTable = make<TowersTableManager>("towersTable");
		towersTable.tableCellPrefab = towerCell;
		towersTable.tableCellParent = child(towersTable.gameObject, "Tower Cells");
		ui.towersTable = towersTable.gameObject;
		ui.equipTable = equipTable.gameObject;

		GameObject blueprintCell = new GameObject("Blueprint Cell");
		blueprintCell.transform.SetParent(prefabs, false);
		child(blueprintCell, "Upgrade Button").AddComponent<BlueprintUpgradeButton>();
		BlueprintTableManager blueprints = make<BlueprintTableManager>("blueprintsTable", tableMenus.transform);
		blueprints.tableCellPrefab = blueprintCell;
		blueprints.tableCellParent = child(blueprints.gameObject, "Blueprint Cells");
		// The cell parent holds two children: "Purchase New", whose Upgrade Button runs
		// newBlueprintButtonClicked, and an empty "Blueprint List".
		GameObject purchase = child(blueprints.tableCellParent, "Purchase New");
		child(blueprints.tableCellParent, "Blueprint List");
		button(purchase, "Upgrade Button", blueprints, "newBlueprintButtonClicked");
		ui.blueprintsTable = blueprints.gameObject;

		StatsTableManager stats = make<StatsTableManager>("statsPanel");
		for (int n = 1; n <= 20; n++)
		{
			// One stats Text per tower, 1 to 20, in tower order.
			stats.towerStatsTexts.Add(make<Text>("Stats " + n, stats.transform));
		}
		ui.statsPanel = stats.gameObject;
		// The tree's nodes are read by their objects' names, "Normal1" to "Support8".
		SkillTreeManager tree = make<SkillTreeManager>("skillTreePanel");
		foreach (FieldInfo field in typeof(SkillTreeManager).GetFields())
		{
			if (field.FieldType == typeof(Button) && field.Name != "upgButton")
			{
				// A field named abc gets an object named Abc. These buttons get no click listener.
				field.SetValue(tree, make<Button>(char.ToUpper(field.Name[0]) + field.Name.Substring(1), tree.transform));
			}
		}
		// upgButton is skipped by the loop above because it is the one tree button wired to a
		// handler.
		tree.upgButton = button(tree.gameObject, "upgButton", tree, "clickedUpgButton");
		ui.skillTreePanel = tree.gameObject;
		AchievementsManager achievements = make<AchievementsManager>("achievementsPanel");
		achievements.contentPanel = child(achievements.gameObject, "contentPanel");
		for (int i = 1; i <= 15; i++)
		{
			// Ach1 to Ach15 each hold a child "Button" whose click runs collectAch1 to
			// collectAch15 on the achievements manager.
			button(child(achievements.contentPanel, "Ach" + i), "Button", achievements, "collectAch" + i);
		}
		ui.achievementsPanel = achievements.gameObject;
		MissionsManager missions = make<MissionsManager>("missionsPanel");
		for (int i = 1; i <= 6; i++)
		{
			set(missions, "m" + i + "Button", button(missions.gameObject, "m" + i + "Button", missions, "collectMission" + i));
		}
		ui.missionsPanel = missions.gameObject;
		ui.settingsPanel = make<SettingsManager>("settingsPanel").gameObject;
		ui.iapBoostsTable = make<IAPBoostsManager>("iapBoostsTable").gameObject;
		ui.iapCoinsTable = make<IAPCoinsManager>("iapCoinsTable").gameObject;
		ui.iapGemsTable = make<IAPGemsManager>("iapGemsTable").gameObject;
		ui.iapSkillPointsTable = make<IAPSkillPointsManager>("iapSkillPointsTable").gameObject;
		ui.iapEquipTable = make<IAPEquipManager>("iapEquipTable").gameObject;
		ui.iapAurasTable = make<IAPAurasManager>("iapAurasTable").gameObject;

		ui.skillMenuPanel = new GameObject("skillMenuPanel");
		SkillMenuBar bar = make<SkillMenuBar>("SkillMenuBar", ui.skillMenuPanel.transform);
		child(bar.gameObject, "Text").AddComponent<Text>();
		bar.towerNum = 1;
		bar.skillNum = 1;
		// skill1Knight exists only because of the ActiveSkill loop earlier.
		bar.useSkill = towerManager.skill1Knight;

		// The store's items, whose buttons the tables enable while the rubies cover them. The ruby
		// packs and skip-ads are bought through the store's billing.
		IAPBoostsManager boosts = ui.iapBoostsTable.GetComponent<IAPBoostsManager>();
		foreach (string kind in new[] { "Dmg", "Coins", "Gems", "Orbs" })
		{
			set(boosts, kind.ToLower() + "Button", button(boosts.gameObject, kind, ui, "IAP3x" + kind + "Clicked").gameObject);
		}
		foreach (GameObject table in new[] { ui.iapCoinsTable, ui.iapGemsTable, ui.iapSkillPointsTable, ui.iapEquipTable, ui.iapAurasTable })
		{
			// Each of these tables was made by make, so its one MonoBehaviour is its manager.
			MonoBehaviour manager = (MonoBehaviour)Engine.FindAll(typeof(MonoBehaviour)).Find(b => b.gameObject == table);
			for (int i = 1; i <= 4; i++)
			{
				set(manager, "button" + i, button(table, "Button " + i, ui, "IAP" + table.name.Replace("iap", "").Replace("Table", "") + i + "Clicked").gameObject);
			}
		}
		ui.iapRubiesTable = new GameObject("iapRubiesTable");
		for (int i = 1; i <= 7; i++)
		{
			// i = 1 to 6 makes RubyPack1 to RubyPack6 under the rubies table. i = 7 makes SkipAds
			// under the boosts table.
			IAPButton pack = make<IAPButton>(i < 7 ? "RubyPack" + i : "SkipAds", i < 7 ? ui.iapRubiesTable.transform : boosts.transform);
			pack.GetComponent<Button>().onClick.AddListener(pack.Purchase);
			pack.onPurchaseStarted = ui.OnPurchaseStarted;
			pack.onPurchaseFailed = ui.OnPurchaseFailed;
			// Host.tap compares a tapped handler with onPurchaseComplete and sends a matching tap
			// to Purchase instead, so these handlers run only through the billing.
			pack.onPurchaseComplete = (Action)Delegate.CreateDelegate(typeof(Action), ui, i < 7 ? "IAPRuby" + i + "Clicked" : "IAPSkipAdsClicked");
		}
		// This finds SkipAds by the name given to it just above.
		boosts.skipAdsButton = Engine.Find("SkipAds");

		foreach (GameObject g in new[] { equipTable.gameObject, towersTable.gameObject, blueprints.gameObject, stats.gameObject, ui.skillTreePanel, ui.achievementsPanel,
			ui.missionsPanel, ui.settingsPanel, ui.iapBoostsTable, ui.iapCoinsTable, ui.iapGemsTable, ui.iapSkillPointsTable, ui.iapEquipTable, ui.iapAurasTable,
			ui.skillMenuPanel, ui.iapRubiesTable })
		{
			// The tables are hidden only after all their children and fields have been set. The
			// tableMenus holder itself stays active.
			g.SetActive(false);
		}
	}
}
