/*
 * Keeps the equipment of twenty towers in step with the name, rarity, tier and level stored on
 * GameManager, rolls new random items and shows the claim menu that compares a tower's current
 * item with the new one. setEquipStats is the single formula that turns those four stored values
 * into stat fields and an icon. loadTowerEquips applies it to every tower, and the handlers that
 * change a tower's stored item or level call it again afterwards. A claim runs
 * collectNewEquipClicked, which records the row, rolls the item and fills both panels;
 * keepOldClicked or keepNewClicked then pays scraps, raises that row's equipment tier and closes
 * the menu. rowClicked and newEquipToClaim are the shared state linking these calls, so a keep
 * handler must follow a claim on the same row, and checkEquipAvailable compares kill counts with
 * tier thresholds to toggle the notification markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipmentManager : MonoBehaviour {

	/// <summary>
	/// Static handle assigned in Awake; if the scene holds more than one of these components, the
	/// last one to wake is the one stored.
	/// </summary>
	public static EquipmentManager Instance;

	/// <summary>
	/// Table view that the claim flow hides while the claim menu is open; both keep handlers show
	/// it again.
	/// </summary>
	public GameObject tableMenus;
	/// <summary>
	/// Root of the claim menu; doCurrEquip and doNewEquip find its children by exact name ("Current
	/// Panel", "New Panel", "Nothing", "Currently Equipped", "Button 1", "Button 2" and their own
	/// named children), and a renamed child makes the following .gameObject access throw a
	/// NullReferenceException.
	/// </summary>
	public GameObject equipClaimMenu;
	/// <summary>
	/// The three markers are switched on and off together, and in this class only
	/// checkEquipAvailable sets them: on when any tower has enough kills for its next item.
	/// </summary>
	public GameObject notifEquip1;
	public GameObject notifEquip2;
	public GameObject notifEquip3;

	/// <summary>
	/// One-based tower row from the last claim or upgrade click; getNewEquip, keepOldClicked and
	/// keepNewClicked read it, and any value outside 1 to 20 falls through to their default cases
	/// without changing a tower.
	/// </summary>
	private int rowClicked = 0;

	/// <summary>
	/// A single Equipment object reused for every roll; getNewEquip overwrites all its fields
	/// through setEquipStats, and keepNewClicked copies its name, rarity, tier and level into
	/// GameManager.
	/// </summary>
	public Equipment newEquipToClaim;

	/// <summary>
	/// Per-tower Equipment objects derived from GameManager's stored values; loadTowerEquips
	/// rebuilds them, so a stat written straight onto one of them is lost at the next reload.
	/// </summary>
	public Equipment tower1Equip;
	public Equipment tower2Equip;
	public Equipment tower3Equip;
	public Equipment tower4Equip;
	public Equipment tower5Equip;
	public Equipment tower6Equip;
	public Equipment tower7Equip;
	public Equipment tower8Equip;
	public Equipment tower9Equip;
	public Equipment tower10Equip;
	public Equipment tower11Equip;
	public Equipment tower12Equip;
	public Equipment tower13Equip;
	public Equipment tower14Equip;
	public Equipment tower15Equip;
	public Equipment tower16Equip;
	public Equipment tower17Equip;
	public Equipment tower18Equip;
	public Equipment tower19Equip;
	public Equipment tower20Equip;

	/// <summary>
	/// Default icon that setEquipStats assigns before matching a name, so an unknown name or
	/// rarity, including an empty slot, keeps this sprite.
	/// </summary>
	public Sprite Nothing;
	/// <summary>
	/// Each item has three sprites chosen by rarity: the one ending in 1 for Common, 2 for Rare and
	/// 3 for Legendary.
	/// </summary>
	public Sprite Faithkeeper1;
	public Sprite Faithkeeper2;
	public Sprite Faithkeeper3;
	public Sprite Stormguard1;
	public Sprite Stormguard2;
	public Sprite Stormguard3;
	public Sprite Stinger1;
	public Sprite Stinger2;
	public Sprite Stinger3;
	public Sprite GladiusBlade1;
	public Sprite GladiusBlade2;
	public Sprite GladiusBlade3;
	public Sprite DoomsAxe1;
	public Sprite DoomsAxe2;
	public Sprite DoomsAxe3;
	public Sprite Mooncleaver1;
	public Sprite Mooncleaver2;
	public Sprite Mooncleaver3;
	public Sprite FrenziedMace1;
	public Sprite FrenziedMace2;
	public Sprite FrenziedMace3;
	public Sprite ForgedMaul1;
	public Sprite ForgedMaul2;
	public Sprite ForgedMaul3;
	public Sprite Spinefall1;
	public Sprite Spinefall2;
	public Sprite Spinefall3;
	public Sprite SteelSkewer1;
	public Sprite SteelSkewer2;
	public Sprite SteelSkewer3;
	public Sprite BloodyCleaver1;
	public Sprite BloodyCleaver2;
	public Sprite BloodyCleaver3;
	public Sprite HeartStriker1;
	public Sprite HeartStriker2;
	public Sprite HeartStriker3;
	public Sprite AntiqueStaff1;
	public Sprite AntiqueStaff2;
	public Sprite AntiqueStaff3;
	public Sprite GoldScepter1;
	public Sprite GoldScepter2;
	public Sprite GoldScepter3;
	public Sprite FurysGaze1;
	public Sprite FurysGaze2;
	public Sprite FurysGaze3;
	public Sprite Chainmail1;
	public Sprite Chainmail2;
	public Sprite Chainmail3;
	public Sprite HeavyChest1;
	public Sprite HeavyChest2;
	public Sprite HeavyChest3;
	public Sprite LegGuards1;
	public Sprite LegGuards2;
	public Sprite LegGuards3;
	public Sprite WarriorsHelm1;
	public Sprite WarriorsHelm2;
	public Sprite WarriorsHelm3;
	public Sprite RamsMask1;
	public Sprite RamsMask2;
	public Sprite RamsMask3;
	public Sprite MagesCloak1;
	public Sprite MagesCloak2;
	public Sprite MagesCloak3;
	public Sprite RunedBracers1;
	public Sprite RunedBracers2;
	public Sprite RunedBracers3;
	public Sprite HolyNecklace1;
	public Sprite HolyNecklace2;
	public Sprite HolyNecklace3;
	public Sprite FortunesRing1;
	public Sprite FortunesRing2;
	public Sprite FortunesRing3;


	// Use this for initialization
	private void Awake () {
		// Assigned in Awake so that other scripts' Start methods, which run after every Awake in
		// the scene, can already reach this manager.
		Instance = this;
	}

	void Start ()
	{
		// Start runs after all Awake calls in the scene, so GameManager.Instance is expected to be
		// assigned by then for the reads in loadTowerEquips to work.
		loadTowerEquips();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Recomputes all twenty tower Equipment objects from GameManager; because setEquipStats zeroes
	/// every stat first, calling this any number of times gives the same result and never stacks
	/// bonuses.
	/// </summary>
	public void loadTowerEquips ()
	{
		// Each line pairs one towerNEquip field with GameManager's four matching towerN fields;
		// adding a tower means adding a field, a line here and a case in every switch on
		// rowClicked.
		setEquipStats(this.tower1Equip, GameManager.Instance.tower1EquipName, GameManager.Instance.tower1EquipRarity, GameManager.Instance.tower1EquipTier, GameManager.Instance.tower1EquipLevel);
		setEquipStats(this.tower2Equip, GameManager.Instance.tower2EquipName, GameManager.Instance.tower2EquipRarity, GameManager.Instance.tower2EquipTier, GameManager.Instance.tower2EquipLevel);
		setEquipStats(this.tower3Equip, GameManager.Instance.tower3EquipName, GameManager.Instance.tower3EquipRarity, GameManager.Instance.tower3EquipTier, GameManager.Instance.tower3EquipLevel);
		setEquipStats(this.tower4Equip, GameManager.Instance.tower4EquipName, GameManager.Instance.tower4EquipRarity, GameManager.Instance.tower4EquipTier, GameManager.Instance.tower4EquipLevel);
		setEquipStats(this.tower5Equip, GameManager.Instance.tower5EquipName, GameManager.Instance.tower5EquipRarity, GameManager.Instance.tower5EquipTier, GameManager.Instance.tower5EquipLevel);
		setEquipStats(this.tower6Equip, GameManager.Instance.tower6EquipName, GameManager.Instance.tower6EquipRarity, GameManager.Instance.tower6EquipTier, GameManager.Instance.tower6EquipLevel);
		setEquipStats(this.tower7Equip, GameManager.Instance.tower7EquipName, GameManager.Instance.tower7EquipRarity, GameManager.Instance.tower7EquipTier, GameManager.Instance.tower7EquipLevel);
		setEquipStats(this.tower8Equip, GameManager.Instance.tower8EquipName, GameManager.Instance.tower8EquipRarity, GameManager.Instance.tower8EquipTier, GameManager.Instance.tower8EquipLevel);
		setEquipStats(this.tower9Equip, GameManager.Instance.tower9EquipName, GameManager.Instance.tower9EquipRarity, GameManager.Instance.tower9EquipTier, GameManager.Instance.tower9EquipLevel);
		setEquipStats(this.tower10Equip, GameManager.Instance.tower10EquipName, GameManager.Instance.tower10EquipRarity, GameManager.Instance.tower10EquipTier, GameManager.Instance.tower10EquipLevel);
		setEquipStats(this.tower11Equip, GameManager.Instance.tower11EquipName, GameManager.Instance.tower11EquipRarity, GameManager.Instance.tower11EquipTier, GameManager.Instance.tower11EquipLevel);
		setEquipStats(this.tower12Equip, GameManager.Instance.tower12EquipName, GameManager.Instance.tower12EquipRarity, GameManager.Instance.tower12EquipTier, GameManager.Instance.tower12EquipLevel);
		setEquipStats(this.tower13Equip, GameManager.Instance.tower13EquipName, GameManager.Instance.tower13EquipRarity, GameManager.Instance.tower13EquipTier, GameManager.Instance.tower13EquipLevel);
		setEquipStats(this.tower14Equip, GameManager.Instance.tower14EquipName, GameManager.Instance.tower14EquipRarity, GameManager.Instance.tower14EquipTier, GameManager.Instance.tower14EquipLevel);
		setEquipStats(this.tower15Equip, GameManager.Instance.tower15EquipName, GameManager.Instance.tower15EquipRarity, GameManager.Instance.tower15EquipTier, GameManager.Instance.tower15EquipLevel);
		setEquipStats(this.tower16Equip, GameManager.Instance.tower16EquipName, GameManager.Instance.tower16EquipRarity, GameManager.Instance.tower16EquipTier, GameManager.Instance.tower16EquipLevel);
		setEquipStats(this.tower17Equip, GameManager.Instance.tower17EquipName, GameManager.Instance.tower17EquipRarity, GameManager.Instance.tower17EquipTier, GameManager.Instance.tower17EquipLevel);
		setEquipStats(this.tower18Equip, GameManager.Instance.tower18EquipName, GameManager.Instance.tower18EquipRarity, GameManager.Instance.tower18EquipTier, GameManager.Instance.tower18EquipLevel);
		setEquipStats(this.tower19Equip, GameManager.Instance.tower19EquipName, GameManager.Instance.tower19EquipRarity, GameManager.Instance.tower19EquipTier, GameManager.Instance.tower19EquipLevel);
		setEquipStats(this.tower20Equip, GameManager.Instance.tower20EquipName, GameManager.Instance.tower20EquipRarity, GameManager.Instance.tower20EquipTier, GameManager.Instance.tower20EquipLevel);
	}

	/// <summary>
	/// Rebuilds an Equipment in place: it stores the four inputs, zeroes every stat, then the
	/// item's two stat slots each receive a rarity-and-tier buff plus a per-level increment.
	/// Example: a Rare (multiplier 2) Faithkeeper at tier 3, level 2 gets baseDmg 0.15*2*3 + 0.03*2
	/// = 0.96 and critDmg 0.25*2*3 + 0.05*2 = 1.6.
	/// </summary>
	public void setEquipStats (Equipment eEquip, string eName, string eRarity, int eTier, int eLevel)
	{
		eEquip.title = eName;
		eEquip.rarity = eRarity;
		eEquip.tier = eTier;
		eEquip.level = eLevel;

		// Zeroing here is what makes the += in the branches below correct on an object that
		// already held an item.
		eEquip.icon = this.Nothing;
		eEquip.manaStat = 0.0f;
		eEquip.skillLength = 0.0f;
		eEquip.skillCooldown = 0.0f;
		eEquip.baseDmg = 0.0f;
		eEquip.critDmg = 0.0f;
		eEquip.critChance = 0.0f;
		eEquip.rangeStat = 0.0f;
		eEquip.goldDrop = 0.0f;
		eEquip.chestGold = 0.0f;

		// Any rarity other than the three names, including an empty string, leaves the multiplier
		// at 1 and, further down, the icon at Nothing.
		float multiplier = 1.0f;

		if (eRarity == "Common") {
			multiplier = 1.0f;
		} else if (eRarity == "Rare") {
			multiplier = 2.0f;
		} else if (eRarity == "Legendary") {
			multiplier = 3.0f;
		}

		// buffs
		float manaBuff = 2.0f * multiplier * eTier;
		// Every buff grows linearly with multiplier*tier, so tier 0 leaves only the level term;
		// for example a Legendary tier 4 item gets skillLengthBuff 0.25*3*4 = 3 and skillCDBuff
		// 0.5*3*4 = 6.
		float skillLengthBuff = 0.25f * multiplier * eTier;
		float skillCDBuff = 0.5f * multiplier * eTier;
		float dmgBuff = 0.15f * multiplier * eTier;
		float critDmgBuff = 0.25f * multiplier * eTier;
		float critChanceBuff = 0.5f * multiplier * eTier;
		float rangeBuff = 0.05f * multiplier * eTier;
		float goldDropBuff = 0.1f * multiplier * eTier;
		float chestGoldBuff = 0.1f * multiplier * eTier;

		// equips
		if (eName == "Faithkeeper") {
			// Each branch adds to two stat slots and then picks the icon by rarity; the level
			// terms are the same across items (0.03 base dmg, 0.05 crit dmg, 0.1 crit chance, 0.01
			// range, 1 mana, 0.05 skill length, 0.1 cooldown, 0.02 gold).
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Faithkeeper1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Faithkeeper2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Faithkeeper3;
			}
		} else if (eName == "Stormguard") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.rangeStat += rangeBuff + (0.01f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Stormguard1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Stormguard2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Stormguard3;
			}
		} else if (eName == "Stinger") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Stinger1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Stinger2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Stinger3;
			}
		} else if (eName == "Gladius Blade") {
			// Both lines add the base damage formula, so this item holds twice the base damage
			// buff and no other stat; the panels then show the total split into two equal Base Dmg
			// lines.
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.GladiusBlade1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.GladiusBlade2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.GladiusBlade3;
			}
		} else if (eName == "Doom's Axe") {
			// Same doubled base damage as Gladius Blade, so the two items give identical stats at
			// equal rarity, tier and level.
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.DoomsAxe1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.DoomsAxe2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.DoomsAxe3;
			}
		} else if (eName == "Mooncleaver") {
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Mooncleaver1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Mooncleaver2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Mooncleaver3;
			}
		} else if (eName == "Frenzied Mace") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.FrenziedMace1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.FrenziedMace2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.FrenziedMace3;
			}
		} else if (eName == "Forged Maul") {
			// Both slots go into critDmg, so this item has only crit damage, doubled.
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.ForgedMaul1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.ForgedMaul2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.ForgedMaul3;
			}
		} else if (eName == "Spinefall") {
			// Doubled base damage, matching Gladius Blade and Doom's Axe.
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Spinefall1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Spinefall2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Spinefall3;
			}
		} else if (eName == "Steel Skewer") {
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			eEquip.rangeStat += rangeBuff + (0.01f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.SteelSkewer1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.SteelSkewer2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.SteelSkewer3;
			}
		} else if (eName == "Bloody Cleaver") {
			// Both slots go into critChance, so a Common tier 1 level 0 item gives 0.5 + 0.5 =
			// 1.0, shown as two lines of +0.50%.
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.BloodyCleaver1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.BloodyCleaver2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.BloodyCleaver3;
			}
		} else if (eName == "Heart Striker") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.rangeStat += rangeBuff + (0.01f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.HeartStriker1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.HeartStriker2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.HeartStriker3;
			}
		} else if (eName == "Antique Staff") {
			// The mana level term is 1 per level, far larger than the other per-level steps: a
			// Common tier 2 Antique Staff at level 3 gets manaBuff 2*1*2 = 4 plus 3, so 7 mana.
			eEquip.manaStat += manaBuff + (1 * eLevel);
			eEquip.skillLength += skillLengthBuff + (0.05f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.AntiqueStaff1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.AntiqueStaff2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.AntiqueStaff3;
			}
		} else if (eName == "Gold Scepter") {
			eEquip.manaStat += manaBuff + (1 * eLevel);
			eEquip.skillCooldown += skillCDBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.GoldScepter1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.GoldScepter2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.GoldScepter3;
			}
		} else if (eName == "Fury's Gaze") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.rangeStat += rangeBuff + (0.01f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.FurysGaze1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.FurysGaze2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.FurysGaze3;
			}
		} else if (eName == "Chainmail") {
			eEquip.critChance += critChanceBuff + (0.1f * eLevel);
			eEquip.goldDrop += goldDropBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.Chainmail1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.Chainmail2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.Chainmail3;
			}
		} else if (eName == "Heavy Chest") {
			eEquip.critDmg += critDmgBuff + (0.05f * eLevel);
			eEquip.chestGold += chestGoldBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.HeavyChest1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.HeavyChest2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.HeavyChest3;
			}
		} else if (eName == "Leg Guards") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.chestGold += chestGoldBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.LegGuards1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.LegGuards2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.LegGuards3;
			}
		} else if (eName == "Warrior's Helm") {
			eEquip.baseDmg += dmgBuff + (0.03f * eLevel);
			eEquip.goldDrop += goldDropBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.WarriorsHelm1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.WarriorsHelm2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.WarriorsHelm3;
			}
		} else if (eName == "Ram's Mask") {
			eEquip.skillLength += skillLengthBuff + (0.05f * eLevel);
			eEquip.skillCooldown += skillCDBuff + (0.1f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.RamsMask1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.RamsMask2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.RamsMask3;
			}
		} else if (eName == "Mage's Cloak") {
			eEquip.manaStat += manaBuff + (1 * eLevel);
			eEquip.skillLength += skillLengthBuff + (0.05f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.MagesCloak1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.MagesCloak2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.MagesCloak3;
			}
		} else if (eName == "Runed Bracers") {
			eEquip.manaStat += manaBuff + (1 * eLevel);
			eEquip.goldDrop += goldDropBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.RunedBracers1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.RunedBracers2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.RunedBracers3;
			}
		} else if (eName == "Holy Necklace") {
			eEquip.manaStat += manaBuff + (1 * eLevel);
			// Both slots add mana, so this item holds only mana, doubled.
			eEquip.manaStat += manaBuff + (1 * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.HolyNecklace1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.HolyNecklace2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.HolyNecklace3;
			}
		} else if (eName == "Fortune's Ring") {
			eEquip.goldDrop += goldDropBuff + (0.02f * eLevel);
			// Both slots add goldDrop, so this item holds only gold drop, doubled.
			eEquip.goldDrop += goldDropBuff + (0.02f * eLevel);
			if (eRarity == "Common") {
				eEquip.icon = this.FortunesRing1;
			} else if (eRarity == "Rare") {
				eEquip.icon = this.FortunesRing2;
			} else if (eRarity == "Legendary") {
				eEquip.icon = this.FortunesRing3;
			}
		}
	}

	/// <summary>
	/// Claim handler for a row: iName is the row number as text, so int.Parse throws a
	/// FormatException on anything that is not an integer, and a row outside 1 to 20 leaves
	/// currEquip null, so doCurrEquip throws on its first field access.
	/// </summary>
	public void collectNewEquipClicked (string iName)
	{
		this.rowClicked = int.Parse(iName);

		// count achievement - equipment found
		GameManager.Instance.achEquipFound++;
		
		// count quest - finding a new weapon or gear
		if (GameManager.Instance.mission4Title == "equipment") {
			// Quest slots 4 and 6 each count the find only when their title is "equipment", so one
			// claim can advance both.
			GameManager.Instance.mission4Value1++;
		}

		// count quest - finding a new weapon or gear
		if (GameManager.Instance.mission6Title == "equipment") {
			GameManager.Instance.mission6Value1++;
		}

		SoundManager.Instance.playReward();

		// The claim menu replaces the table here; both keep handlers undo this swap.
		this.tableMenus.SetActive(false);
		this.equipClaimMenu.SetActive(true);
		
		// show black bg in panel
		UIManager.Instance.blackBg.SetActive(true);
		
		// disable the shop and menu button
		GameObject[] ButtonLocks = GameObject.FindGameObjectsWithTag("ButtonLock");
		// FindGameObjectsWithTag returns only active objects, and each one found must carry a
		// Button component; the keep handlers re-enable the same tagged set.
		foreach (GameObject bL in ButtonLocks) {
			bL.GetComponent<Button>().enabled = false;
		}
		
		// Must run before doCurrEquip, which prices Button 1 from newEquipToClaim.tier, and after
		// rowClicked is set, because the roll takes its tier from that row.
		this.getNewEquip();
		
		Equipment currEquip = null;
		
		// The current item comes from the tower Equipment objects, which show GameManager's values
		// as of the last loadTowerEquips call.
		switch (this.rowClicked) {
			case 1: currEquip = this.tower1Equip; break;
			case 2: currEquip = this.tower2Equip; break;
			case 3: currEquip = this.tower3Equip; break;
			case 4: currEquip = this.tower4Equip; break;
			case 5: currEquip = this.tower5Equip; break;
			case 6: currEquip = this.tower6Equip; break;
			case 7: currEquip = this.tower7Equip; break;
			case 8: currEquip = this.tower8Equip; break;
			case 9: currEquip = this.tower9Equip; break;
			case 10: currEquip = this.tower10Equip; break;
			case 11: currEquip = this.tower11Equip; break;
			case 12: currEquip = this.tower12Equip; break;
			case 13: currEquip = this.tower13Equip; break;
			case 14: currEquip = this.tower14Equip; break;
			case 15: currEquip = this.tower15Equip; break;
			case 16: currEquip = this.tower16Equip; break;
			case 17: currEquip = this.tower17Equip; break;
			case 18: currEquip = this.tower18Equip; break;
			case 19: currEquip = this.tower19Equip; break;
			case 20: currEquip = this.tower20Equip; break;
			default: break;
		}
		
		// Both calls need the rolled item: doCurrEquip prices Button 1 with the new item's tier
		// and doNewEquip prices Button 2 with the current item's tier, each matching the scraps
		// its keep handler pays.
		this.doCurrEquip(currEquip);
		this.doNewEquip(currEquip);
	}

	/// <summary>
	/// Fills "Current Panel" with useEquip and prices the keep-old button; a title of "Nothing"
	/// hides the panel, the "Currently Equipped" message and Button 1, and shows the "Nothing"
	/// message instead.
	/// </summary>
	void doCurrEquip (Equipment useEquip)
	{
		GameObject Panel1 = this.equipClaimMenu.transform.FindChild("Current Panel").gameObject;
		GameObject equipIcon = Panel1.transform.FindChild("Equip Icon").gameObject;
		Image equipImage = equipIcon.GetComponent<Image>();
		equipImage.sprite = useEquip.icon;
		GameObject equipTitle = Panel1.transform.FindChild("Equip Name").gameObject;
		Text equipTitleText = equipTitle.GetComponent<Text>();
		equipTitleText.text = useEquip.title;
		GameObject equipRarity = Panel1.transform.FindChild("Equip Rarity").gameObject;
		Text equipRarityText = equipRarity.GetComponent<Text>();
		equipRarityText.text = useEquip.rarity;
		// An unknown rarity leaves the text color as it was from the previous fill.
		if (useEquip.rarity == "Common") {
			equipRarityText.color = Color.black;
		} else if (useEquip.rarity == "Rare") {
			equipRarityText.color = Color.blue;
		} else if (useEquip.rarity == "Legendary") {
			equipRarityText.color = Color.red;
		}
		GameObject equipTier = Panel1.transform.FindChild("Equip Tier").gameObject;
		Text equipTierText = equipTier.GetComponent<Text>();
		equipTierText.text = "Tier: " + useEquip.tier;
		GameObject equipLevel = Panel1.transform.FindChild("Equip Level").gameObject;
		Text equipLevelText = equipLevel.GetComponent<Text>();
		equipLevelText.text = "Level: " + useEquip.level;

		// stat1 takes the first positive stat in the fixed order mana, skill length, skill
		// cooldown, base dmg, crit dmg, crit chance, range, gold drop, chest gold; the label
		// strings also act as keys for the formatting chains below, so a label changed here must
		// change there too.
		string stat1 = "no";
		string stat2 = "no";
		float stat1Val = 0.0f;
		float stat2Val = 0.0f;
		
		if (useEquip.manaStat > 0.0f) {
			stat1 = "Mana: +";
			stat1Val = useEquip.manaStat;
		} else if (useEquip.skillLength > 0.0f) {
			stat1 = "Skill Length: +";
			stat1Val = useEquip.skillLength;
		} else if (useEquip.skillCooldown > 0.0f) {
			stat1 = "Skill Cooldown: -";
			stat1Val = useEquip.skillCooldown;
		} else if (useEquip.baseDmg > 0.0f) {
			stat1 = "Base Dmg: +";
			// Base damage, crit damage, gold drop and chest gold are stored as fractions and shown
			// as percent, so 0.96 becomes 96; crit chance, range, mana and the skill times are
			// shown as stored.
			stat1Val = useEquip.baseDmg * 100;
		} else if (useEquip.critDmg > 0.0f) {
			stat1 = "Crit Dmg: +";
			stat1Val = useEquip.critDmg * 100;
		} else if (useEquip.critChance > 0.0f) {
			stat1 = "Crit Chance: +";
			stat1Val = useEquip.critChance;
		} else if (useEquip.rangeStat > 0.0f) {
			stat1 = "Range: +";
			stat1Val = useEquip.rangeStat;
		} else if (useEquip.goldDrop > 0.0f) {
			stat1 = "Gold Drop: +";
			stat1Val = useEquip.goldDrop * 100;
		} else if (useEquip.chestGold > 0.0f) {
			stat1 = "Chest Gold: +";
			stat1Val = useEquip.chestGold * 100;
		}
		
		// stat2 takes the first positive stat whose label differs from stat1's, so for a Stinger
		// (baseDmg and critChance) stat1 is base dmg and stat2 is crit chance.
		if (useEquip.manaStat > 0.0f && stat1 != "Mana: +") {
			stat2 = "Mana: +";
			stat2Val = useEquip.manaStat;
		} else if (useEquip.skillLength > 0.0f && stat1 != "Skill Length: +") {
			stat2 = "Skill Length: +";
			stat2Val = useEquip.skillLength;
		} else if (useEquip.skillCooldown > 0.0f && stat1 != "Skill Cooldown: -") {
			stat2 = "Skill Cooldown: -";
			stat2Val = useEquip.skillCooldown;
		} else if (useEquip.baseDmg > 0.0f && stat1 != "Base Dmg: +") {
			stat2 = "Base Dmg: +";
			stat2Val = useEquip.baseDmg * 100;
		} else if (useEquip.critDmg > 0.0f && stat1 != "Crit Dmg: +") {
			stat2 = "Crit Dmg: +";
			stat2Val = useEquip.critDmg * 100;
		} else if (useEquip.critChance > 0.0f && stat1 != "Crit Chance: +") {
			stat2 = "Crit Chance: +";
			stat2Val = useEquip.critChance;
		} else if (useEquip.rangeStat > 0.0f && stat1 != "Range: +") {
			stat2 = "Range: +";
			stat2Val = useEquip.rangeStat;
		} else if (useEquip.goldDrop > 0.0f && stat1 != "Gold Drop: +") {
			stat2 = "Gold Drop: +";
			stat2Val = useEquip.goldDrop * 100;
		} else if (useEquip.chestGold > 0.0f && stat1 != "Chest Gold: +") {
			stat2 = "Chest Gold: +";
			stat2Val = useEquip.chestGold * 100;
		}
		
		// An item whose two buffs share one field has no second positive stat, so its total is
		// split in half across both lines. Example: a Common tier 2 level 0 Gladius Blade has
		// baseDmg 0.6, giving stat1Val 60, shown as Base Dmg: +30% twice; with no positive stat at
		// all both labels stay "no" and neither text is rewritten.
		if (stat2 == "no") {
			stat2 = stat1;
			stat1Val /= 2;
			stat2Val = stat1Val;
		}

		GameObject stat1Obj = Panel1.transform.FindChild("Equip Stat 1").gameObject;
		Text stat1Text = stat1Obj.GetComponent<Text>();
		if (stat1 == "Mana: +") {
			// F0 rounds to a whole number and F2 keeps two decimals: a Common tier 1 level 0
			// Antique Staff shows Mana: +2 and Skill Length: +0.25s.
			stat1Text.text = stat1 + stat1Val.ToString("F0");
		} else if (stat1 == "Skill Length: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "s";
		} else if (stat1 == "Skill Cooldown: -") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "s";
		} else if (stat1 == "Base Dmg: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Crit Dmg: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Crit Chance: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "%";
		} else if (stat1 == "Range: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "m";
		} else if (stat1 == "Gold Drop: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Chest Gold: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		}
		GameObject stat2Obj = Panel1.transform.FindChild("Equip Stat 2").gameObject;
		Text stat2Text = stat2Obj.GetComponent<Text>();
		if (stat2 == "Mana: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0");
		} else if (stat2 == "Skill Length: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "s";
		} else if (stat2 == "Skill Cooldown: -") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "s";
		} else if (stat2 == "Base Dmg: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Crit Dmg: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Crit Chance: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "%";
		} else if (stat2 == "Range: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "m";
		} else if (stat2 == "Gold Drop: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Chest Gold: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		}
		
		GameObject Message1 = this.equipClaimMenu.transform.FindChild("Nothing").gameObject;
		GameObject Message2 = this.equipClaimMenu.transform.FindChild("Currently Equipped").gameObject;
		// Button 1 keeps the current item, so its price is the new item's tier, the same amount
		// keepOldClicked adds to scrapsAmt.
		int cost = this.newEquipToClaim.tier;
		GameObject Button1 = this.equipClaimMenu.transform.FindChild("Button 1").gameObject;
		GameObject Price1 = Button1.transform.FindChild("Text (2)").gameObject;
		Text Price1Text = Price1.GetComponent<Text>();
		Price1Text.text = "for +" + cost + " scraps.";
		
		// An empty slot is recognised only by this title; setEquipStats matches no branch for it,
		// so it carries zero stats and the Nothing icon.
		if (useEquip.title == "Nothing") {
			Message1.SetActive(true);
			Panel1.SetActive(false);
			Message2.SetActive(false);
			Button1.SetActive(false);
		} else {
			Message1.SetActive(false);
			Panel1.SetActive(true);
			Message2.SetActive(true);
			Button1.SetActive(true);
		}
	}

	/// <summary>
	/// Fills "New Panel" from newEquipToClaim with the same stat selection, halving and formatting
	/// as doCurrEquip, so a change to either rule must be made in both; currEquip is used only to
	/// price Button 2.
	/// </summary>
	void doNewEquip (Equipment currEquip)
	{
		Equipment newEquip = this.newEquipToClaim;

		GameObject Panel2 = this.equipClaimMenu.transform.FindChild("New Panel").gameObject;
		GameObject equipIcon = Panel2.transform.FindChild("Equip Icon").gameObject;
		Image equipImage = equipIcon.GetComponent<Image>();
		equipImage.sprite = newEquip.icon;
		GameObject equipTitle = Panel2.transform.FindChild("Equip Name").gameObject;
		Text equipTitleText = equipTitle.GetComponent<Text>();
		equipTitleText.text = newEquip.title;
		GameObject equipRarity = Panel2.transform.FindChild("Equip Rarity").gameObject;
		Text equipRarityText = equipRarity.GetComponent<Text>();
		equipRarityText.text = newEquip.rarity;
		if (newEquip.rarity == "Common") {
			equipRarityText.color = Color.black;
		} else if (newEquip.rarity == "Rare") {
			equipRarityText.color = Color.blue;
		} else if (newEquip.rarity == "Legendary") {
			equipRarityText.color = Color.red;
		}
		GameObject equipTier = Panel2.transform.FindChild("Equip Tier").gameObject;
		Text equipTierText = equipTier.GetComponent<Text>();
		equipTierText.text = "Tier: " + newEquip.tier;
		GameObject equipLevel = Panel2.transform.FindChild("Equip Level").gameObject;
		Text equipLevelText = equipLevel.GetComponent<Text>();
		equipLevelText.text = "Level: " + newEquip.level;
		
		string stat1 = "no";
		string stat2 = "no";
		float stat1Val = 0.0f;
		float stat2Val = 0.0f;
		
		if (newEquip.manaStat > 0.0f) {
			stat1 = "Mana: +";
			stat1Val = newEquip.manaStat;
		} else if (newEquip.skillLength > 0.0f) {
			stat1 = "Skill Length: +";
			stat1Val = newEquip.skillLength;
		} else if (newEquip.skillCooldown > 0.0f) {
			stat1 = "Skill Cooldown: -";
			stat1Val = newEquip.skillCooldown;
		} else if (newEquip.baseDmg > 0.0f) {
			stat1 = "Base Dmg: +";
			stat1Val = newEquip.baseDmg * 100;
		} else if (newEquip.critDmg > 0.0f) {
			stat1 = "Crit Dmg: +";
			stat1Val = newEquip.critDmg * 100;
		} else if (newEquip.critChance > 0.0f) {
			stat1 = "Crit Chance: +";
			stat1Val = newEquip.critChance;
		} else if (newEquip.rangeStat > 0.0f) {
			stat1 = "Range: +";
			stat1Val = newEquip.rangeStat;
		} else if (newEquip.goldDrop > 0.0f) {
			stat1 = "Gold Drop: +";
			stat1Val = newEquip.goldDrop * 100;
		} else if (newEquip.chestGold > 0.0f) {
			stat1 = "Chest Gold: +";
			stat1Val = newEquip.chestGold * 100;
		}
		
		if (newEquip.manaStat > 0.0f && stat1 != "Mana: +") {
			stat2 = "Mana: +";
			stat2Val = newEquip.manaStat;
		} else if (newEquip.skillLength > 0.0f && stat1 != "Skill Length: +") {
			stat2 = "Skill Length: +";
			stat2Val = newEquip.skillLength;
		} else if (newEquip.skillCooldown > 0.0f && stat1 != "Skill Cooldown: -") {
			stat2 = "Skill Cooldown: -";
			stat2Val = newEquip.skillCooldown;
		} else if (newEquip.baseDmg > 0.0f && stat1 != "Base Dmg: +") {
			stat2 = "Base Dmg: +";
			stat2Val = newEquip.baseDmg * 100;
		} else if (newEquip.critDmg > 0.0f && stat1 != "Crit Dmg: +") {
			stat2 = "Crit Dmg: +";
			stat2Val = newEquip.critDmg * 100;
		} else if (newEquip.critChance > 0.0f && stat1 != "Crit Chance: +") {
			stat2 = "Crit Chance: +";
			stat2Val = newEquip.critChance;
		} else if (newEquip.rangeStat > 0.0f && stat1 != "Range: +") {
			stat2 = "Range: +";
			stat2Val = newEquip.rangeStat;
		} else if (newEquip.goldDrop > 0.0f && stat1 != "Gold Drop: +") {
			stat2 = "Gold Drop: +";
			stat2Val = newEquip.goldDrop * 100;
		} else if (newEquip.chestGold > 0.0f && stat1 != "Chest Gold: +") {
			stat2 = "Chest Gold: +";
			stat2Val = newEquip.chestGold * 100;
		}
		
		if (stat2 == "no") {
			stat2 = stat1;
			stat1Val /= 2;
			stat2Val = stat1Val;
		}
		
		GameObject stat1Obj = Panel2.transform.FindChild("Equip Stat 1").gameObject;
		Text stat1Text = stat1Obj.GetComponent<Text>();
		if (stat1 == "Mana: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0");
		} else if (stat1 == "Skill Length: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "s";
		} else if (stat1 == "Skill Cooldown: -") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "s";
		} else if (stat1 == "Base Dmg: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Crit Dmg: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Crit Chance: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "%";
		} else if (stat1 == "Range: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F2") + "m";
		} else if (stat1 == "Gold Drop: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		} else if (stat1 == "Chest Gold: +") {
			stat1Text.text = stat1 + stat1Val.ToString("F0") + "%";
		}
		GameObject stat2Obj = Panel2.transform.FindChild("Equip Stat 2").gameObject;
		Text stat2Text = stat2Obj.GetComponent<Text>();
		if (stat2 == "Mana: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0");
		} else if (stat2 == "Skill Length: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "s";
		} else if (stat2 == "Skill Cooldown: -") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "s";
		} else if (stat2 == "Base Dmg: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Crit Dmg: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Crit Chance: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "%";
		} else if (stat2 == "Range: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F2") + "m";
		} else if (stat2 == "Gold Drop: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		} else if (stat2 == "Chest Gold: +") {
			stat2Text.text = stat2 + stat2Val.ToString("F0") + "%";
		}

		// Keeping the new item scraps the current one, so Button 2 shows currEquip.tier, which is
		// what keepNewClicked adds; for an empty slot it is whatever tier GameManager stores for
		// that slot.
		int scrapCost = currEquip.tier;
		GameObject Button2 = this.equipClaimMenu.transform.FindChild("Button 2").gameObject;
		GameObject Price2 = Button2.transform.FindChild("Text (2)").gameObject;
		Text Price2Text = Price2.GetComponent<Text>();
		Price2Text.text = "for +" + scrapCost + " scraps.";
	}

	/// <summary>
	/// Rolls a random item for rowClicked into newEquipToClaim: one of 24 names at equal odds, a
	/// rarity weighted by GameManager.bpTreasureHunterLevel, the row's AtEquipTier capped at 20,
	/// and level 0.
	/// </summary>
	void getNewEquip ()
	{
		// If the type roll matched no case, name would stay empty, and setEquipStats would give an
		// item with no stats and the Nothing icon.
		string name = string.Empty;
		string rarity = string.Empty;
		int eTier = 0;
		int eLevel = 0;

		// Random.Range with int arguments excludes the upper bound, so type runs from 0 to 23 and
		// each of the 24 names has a one-in-24 chance.
		int type = Random.Range(0, 24);
		switch (type) {
			case 0: name = "Faithkeeper"; break;
			case 1: name = "Stormguard"; break;
			case 2: name = "Stinger"; break;
			case 3: name = "Gladius Blade"; break;
			case 4: name = "Doom's Axe"; break;
			case 5: name = "Mooncleaver"; break;
			case 6: name = "Frenzied Mace"; break;
			case 7: name = "Forged Maul"; break;
			case 8: name = "Spinefall"; break;
			case 9: name = "Steel Skewer"; break;
			case 10: name = "Bloody Cleaver"; break;
			case 11: name = "Heart Striker"; break;
			case 12: name = "Antique Staff"; break;
			case 13: name = "Gold Scepter"; break;
			case 14: name = "Fury's Gaze"; break;
			case 15: name = "Chainmail"; break;
			case 16: name = "Heavy Chest"; break;
			case 17: name = "Leg Guards"; break;
			case 18: name = "Warrior's Helm"; break;
			case 19: name = "Ram's Mask"; break;
			case 20: name = "Mage's Cloak"; break;
			case 21: name = "Runed Bracers"; break;
			case 22: name = "Holy Necklace"; break;
			case 23: name = "Fortune's Ring"; break;
			default: break;
		}

		// rarityLuck runs from 0 to 99. Example: bpTreasureHunterLevel 4 gives bpOdds 2,
		// legendaryLuck 3 and rareLuck 12, so rolls 0 to 2 are Legendary (3%), 3 to 11 Rare (9%)
		// and 12 to 99 Common; at level 0 the split is 1%, 5% and 94%.
		int rarityLuck = Random.Range(0, 100);
		// The int cast truncates, so level 3 adds the same single point to legendaryLuck as level
		// 2.
		int bpOdds = (int)(0.5f * GameManager.Instance.bpTreasureHunterLevel);
		int legendaryLuck = 0 + 1 + bpOdds;
		int rareLuck = legendaryLuck + 5 + GameManager.Instance.bpTreasureHunterLevel;
		// commonLuck is always above 99, so the Common branch takes every remaining roll; at level
		// 63 or more rareLuck reaches 100 (32 + 5 + 63) and no roll is Common.
		int commonLuck = rareLuck + 100;

		if (rarityLuck < legendaryLuck) {
			rarity = "Legendary";
		} else if (rarityLuck < rareLuck) {
			rarity = "Rare";
		} else if (rarityLuck < commonLuck) {
			rarity = "Common";
		}

		// GET TIER
		switch (this.rowClicked) {
			// AtEquipTier is the tier of the row's next item; both keep handlers raise it by one
			// after each claim, and a row outside 1 to 20 leaves eTier at 0.
			case 1: eTier = GameManager.Instance.tower1AtEquipTier; break;
			case 2: eTier = GameManager.Instance.tower2AtEquipTier; break;
			case 3: eTier = GameManager.Instance.tower3AtEquipTier; break;
			case 4: eTier = GameManager.Instance.tower4AtEquipTier; break;
			case 5: eTier = GameManager.Instance.tower5AtEquipTier; break;
			case 6: eTier = GameManager.Instance.tower6AtEquipTier; break;
			case 7: eTier = GameManager.Instance.tower7AtEquipTier; break;
			case 8: eTier = GameManager.Instance.tower8AtEquipTier; break;
			case 9: eTier = GameManager.Instance.tower9AtEquipTier; break;
			case 10: eTier = GameManager.Instance.tower10AtEquipTier; break;
			case 11: eTier = GameManager.Instance.tower11AtEquipTier; break;
			case 12: eTier = GameManager.Instance.tower12AtEquipTier; break;
			case 13: eTier = GameManager.Instance.tower13AtEquipTier; break;
			case 14: eTier = GameManager.Instance.tower14AtEquipTier; break;
			case 15: eTier = GameManager.Instance.tower15AtEquipTier; break;
			case 16: eTier = GameManager.Instance.tower16AtEquipTier; break;
			case 17: eTier = GameManager.Instance.tower17AtEquipTier; break;
			case 18: eTier = GameManager.Instance.tower18AtEquipTier; break;
			case 19: eTier = GameManager.Instance.tower19AtEquipTier; break;
			case 20: eTier = GameManager.Instance.tower20AtEquipTier; break;
			default: break;
		}

		// AtEquipTier keeps rising with each claim, but rolled items stop at tier 20, which also
		// caps the scraps a rolled item is worth.
		if (eTier >= 20) {
			eTier = 20;
		}

		// eLevel is still 0 here, so a new item has only its rarity-and-tier buffs until
		// upgradeEquipClicked raises its level.
		this.setEquipStats (this.newEquipToClaim, name, rarity, eTier, eLevel);
	}

	/// <summary>
	/// Button 1 handler: scraps the rolled item for its tier and advances the row's AtEquipTier,
	/// leaving the tower's stored item untouched, so no loadTowerEquips call is needed.
	/// </summary>
	public void keepOldClicked ()
	{
		// Relies on newEquipToClaim and rowClicked still holding what the last
		// collectNewEquipClicked set.
		GameManager.Instance.scrapsAmt += this.newEquipToClaim.tier;

		switch (this.rowClicked) {
			case 1: GameManager.Instance.tower1AtEquipTier += 1; break;
			case 2: GameManager.Instance.tower2AtEquipTier += 1; break;
			case 3: GameManager.Instance.tower3AtEquipTier += 1; break;
			case 4: GameManager.Instance.tower4AtEquipTier += 1; break;
			case 5: GameManager.Instance.tower5AtEquipTier += 1; break;
			case 6: GameManager.Instance.tower6AtEquipTier += 1; break;
			case 7: GameManager.Instance.tower7AtEquipTier += 1; break;
			case 8: GameManager.Instance.tower8AtEquipTier += 1; break;
			case 9: GameManager.Instance.tower9AtEquipTier += 1; break;
			case 10: GameManager.Instance.tower10AtEquipTier += 1; break;
			case 11: GameManager.Instance.tower11AtEquipTier += 1; break;
			case 12: GameManager.Instance.tower12AtEquipTier += 1; break;
			case 13: GameManager.Instance.tower13AtEquipTier += 1; break;
			case 14: GameManager.Instance.tower14AtEquipTier += 1; break;
			case 15: GameManager.Instance.tower15AtEquipTier += 1; break;
			case 16: GameManager.Instance.tower16AtEquipTier += 1; break;
			case 17: GameManager.Instance.tower17AtEquipTier += 1; break;
			case 18: GameManager.Instance.tower18AtEquipTier += 1; break;
			case 19: GameManager.Instance.tower19AtEquipTier += 1; break;
			case 20: GameManager.Instance.tower20AtEquipTier += 1; break;
			default: break;
		}

		this.tableMenus.SetActive(true);
		this.equipClaimMenu.SetActive(false);
		
		// keep black bg in panel
		UIManager.Instance.blackBg.SetActive(true);
		
		//enable the shop and menu button
		GameObject[] ButtonLocks = GameObject.FindGameObjectsWithTag("ButtonLock");
		foreach (GameObject bL in ButtonLocks) {
			bL.GetComponent<Button>().enabled = true;
		}

		// Re-checked because this row's kill threshold has just risen, which can switch the
		// markers off.
		this.checkEquipAvailable();
	}

	/// <summary>
	/// Button 2 handler: scraps the tower's current item for its tier, advances AtEquipTier, and
	/// stores the rolled item's title, rarity, tier and level in GameManager for the clicked row.
	/// </summary>
	public void keepNewClicked ()
	{
		switch (this.rowClicked) {
		case 1:
			// The scrap amount is read from tower1Equip before anything is reloaded, so it is the
			// old item's tier; after loadTowerEquips below the same object describes the new item.
			GameManager.Instance.scrapsAmt += this.tower1Equip.tier;
			GameManager.Instance.tower1AtEquipTier += 1;
			GameManager.Instance.tower1EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower1EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower1EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower1EquipLevel = this.newEquipToClaim.level;
			break;
		case 2:
			GameManager.Instance.scrapsAmt += this.tower2Equip.tier;
			GameManager.Instance.tower2AtEquipTier += 1;
			GameManager.Instance.tower2EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower2EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower2EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower2EquipLevel = this.newEquipToClaim.level;
			break;
		case 3:
			GameManager.Instance.scrapsAmt += this.tower3Equip.tier;
			GameManager.Instance.tower3AtEquipTier += 1;
			GameManager.Instance.tower3EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower3EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower3EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower3EquipLevel = this.newEquipToClaim.level;
			break;
		case 4:
			GameManager.Instance.scrapsAmt += this.tower4Equip.tier;
			GameManager.Instance.tower4AtEquipTier += 1;
			GameManager.Instance.tower4EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower4EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower4EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower4EquipLevel = this.newEquipToClaim.level;
			break;
		case 5:
			GameManager.Instance.scrapsAmt += this.tower5Equip.tier;
			GameManager.Instance.tower5AtEquipTier += 1;
			GameManager.Instance.tower5EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower5EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower5EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower5EquipLevel = this.newEquipToClaim.level;
			break;
		case 6:
			GameManager.Instance.scrapsAmt += this.tower6Equip.tier;
			GameManager.Instance.tower6AtEquipTier += 1;
			GameManager.Instance.tower6EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower6EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower6EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower6EquipLevel = this.newEquipToClaim.level;
			break;
		case 7:
			GameManager.Instance.scrapsAmt += this.tower7Equip.tier;
			GameManager.Instance.tower7AtEquipTier += 1;
			GameManager.Instance.tower7EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower7EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower7EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower7EquipLevel = this.newEquipToClaim.level;
			break;
		case 8:
			GameManager.Instance.scrapsAmt += this.tower8Equip.tier;
			GameManager.Instance.tower8AtEquipTier += 1;
			GameManager.Instance.tower8EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower8EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower8EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower8EquipLevel = this.newEquipToClaim.level;
			break;
		case 9:
			GameManager.Instance.scrapsAmt += this.tower9Equip.tier;
			GameManager.Instance.tower9AtEquipTier += 1;
			GameManager.Instance.tower9EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower9EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower9EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower9EquipLevel = this.newEquipToClaim.level;
			break;
		case 10:
			GameManager.Instance.scrapsAmt += this.tower10Equip.tier;
			GameManager.Instance.tower10AtEquipTier += 1;
			GameManager.Instance.tower10EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower10EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower10EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower10EquipLevel = this.newEquipToClaim.level;
			break;
		case 11:
			GameManager.Instance.scrapsAmt += this.tower11Equip.tier;
			GameManager.Instance.tower11AtEquipTier += 1;
			GameManager.Instance.tower11EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower11EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower11EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower11EquipLevel = this.newEquipToClaim.level;
			break;
		case 12:
			GameManager.Instance.scrapsAmt += this.tower12Equip.tier;
			GameManager.Instance.tower12AtEquipTier += 1;
			GameManager.Instance.tower12EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower12EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower12EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower12EquipLevel = this.newEquipToClaim.level;
			break;
		case 13:
			GameManager.Instance.scrapsAmt += this.tower13Equip.tier;
			GameManager.Instance.tower13AtEquipTier += 1;
			GameManager.Instance.tower13EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower13EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower13EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower13EquipLevel = this.newEquipToClaim.level;
			break;
		case 14:
			GameManager.Instance.scrapsAmt += this.tower14Equip.tier;
			GameManager.Instance.tower14AtEquipTier += 1;
			GameManager.Instance.tower14EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower14EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower14EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower14EquipLevel = this.newEquipToClaim.level;
			break;
		case 15:
			GameManager.Instance.scrapsAmt += this.tower15Equip.tier;
			GameManager.Instance.tower15AtEquipTier += 1;
			GameManager.Instance.tower15EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower15EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower15EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower15EquipLevel = this.newEquipToClaim.level;
			break;
		case 16:
			GameManager.Instance.scrapsAmt += this.tower16Equip.tier;
			GameManager.Instance.tower16AtEquipTier += 1;
			GameManager.Instance.tower16EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower16EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower16EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower16EquipLevel = this.newEquipToClaim.level;
			break;
		case 17:
			GameManager.Instance.scrapsAmt += this.tower17Equip.tier;
			GameManager.Instance.tower17AtEquipTier += 1;
			GameManager.Instance.tower17EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower17EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower17EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower17EquipLevel = this.newEquipToClaim.level;
			break;
		case 18:
			GameManager.Instance.scrapsAmt += this.tower18Equip.tier;
			GameManager.Instance.tower18AtEquipTier += 1;
			GameManager.Instance.tower18EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower18EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower18EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower18EquipLevel = this.newEquipToClaim.level;
			break;
		case 19:
			GameManager.Instance.scrapsAmt += this.tower19Equip.tier;
			GameManager.Instance.tower19AtEquipTier += 1;
			GameManager.Instance.tower19EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower19EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower19EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower19EquipLevel = this.newEquipToClaim.level;
			break;
		case 20:
			GameManager.Instance.scrapsAmt += this.tower20Equip.tier;
			GameManager.Instance.tower20AtEquipTier += 1;
			GameManager.Instance.tower20EquipName = this.newEquipToClaim.title;
			GameManager.Instance.tower20EquipRarity = this.newEquipToClaim.rarity;
			GameManager.Instance.tower20EquipTier = this.newEquipToClaim.tier;
			GameManager.Instance.tower20EquipLevel = this.newEquipToClaim.level;
			break;
		default: break;
		}

		// The writes above change only GameManager; this reload brings them into the tower
		// Equipment objects that the panels, later claims and upgrade costs read.
		this.loadTowerEquips();

		this.tableMenus.SetActive(true);
		this.equipClaimMenu.SetActive(false);
		
		// keep black bg in panel
		UIManager.Instance.blackBg.SetActive(true);
		
		//enable the shop and menu button
		GameObject[] ButtonLocks = GameObject.FindGameObjectsWithTag("ButtonLock");
		foreach (GameObject bL in ButtonLocks) {
			bL.GetComponent<Button>().enabled = true;
		}

		this.checkEquipAvailable();
	}

	/// <summary>
	/// Raises a tower's stored item level by one and charges scraps; iName must parse to a row from
	/// 1 to 20, otherwise currEquip stays null and the cost line throws a NullReferenceException.
	/// </summary>
	public void upgradeEquipClicked (string iName)
	{
		this.rowClicked = int.Parse(iName);
		Equipment currEquip = null;

		switch (this.rowClicked) {
			case 1: currEquip = this.tower1Equip; GameManager.Instance.tower1EquipLevel += 1; break;
			case 2: currEquip = this.tower2Equip; GameManager.Instance.tower2EquipLevel += 1; break;
			case 3: currEquip = this.tower3Equip; GameManager.Instance.tower3EquipLevel += 1; break;
			case 4: currEquip = this.tower4Equip; GameManager.Instance.tower4EquipLevel += 1; break;
			case 5: currEquip = this.tower5Equip; GameManager.Instance.tower5EquipLevel += 1; break;
			case 6: currEquip = this.tower6Equip; GameManager.Instance.tower6EquipLevel += 1; break;
			case 7: currEquip = this.tower7Equip; GameManager.Instance.tower7EquipLevel += 1; break;
			case 8: currEquip = this.tower8Equip; GameManager.Instance.tower8EquipLevel += 1; break;
			case 9: currEquip = this.tower9Equip; GameManager.Instance.tower9EquipLevel += 1; break;
			case 10: currEquip = this.tower10Equip; GameManager.Instance.tower10EquipLevel += 1; break;
			case 11: currEquip = this.tower11Equip; GameManager.Instance.tower11EquipLevel += 1; break;
			case 12: currEquip = this.tower12Equip; GameManager.Instance.tower12EquipLevel += 1; break;
			case 13: currEquip = this.tower13Equip; GameManager.Instance.tower13EquipLevel += 1; break;
			case 14: currEquip = this.tower14Equip; GameManager.Instance.tower14EquipLevel += 1; break;
			case 15: currEquip = this.tower15Equip; GameManager.Instance.tower15EquipLevel += 1; break;
			case 16: currEquip = this.tower16Equip; GameManager.Instance.tower16EquipLevel += 1; break;
			case 17: currEquip = this.tower17Equip; GameManager.Instance.tower17EquipLevel += 1; break;
			case 18: currEquip = this.tower18Equip; GameManager.Instance.tower18EquipLevel += 1; break;
			case 19: currEquip = this.tower19Equip; GameManager.Instance.tower19EquipLevel += 1; break;
			case 20: currEquip = this.tower20Equip; GameManager.Instance.tower20EquipLevel += 1; break;
			default: break;
		}

		// currEquip still holds the old level because loadTowerEquips has not run yet, so the cost
		// is 1 + 2*oldLevel: going from level 2 to 3 costs 5 scraps.
		int equipCost = 1 + currEquip.level + currEquip.level;
		GameManager.Instance.scrapsAmt -= equipCost;
		// The reload recomputes the tower's stats with the new level before updateTable redraws
		// the table from them.
		this.loadTowerEquips();
		EquipmentTableManager.Instance.updateTable();
	}

	/// <summary>
	/// Switches the three markers on if any of the 20 towers has enough kills for its next item.
	/// Kill counts are cumulative, so the kills used up by earlier tiers are subtracted before the
	/// count is compared with 100 times the row's AtEquipTier.
	/// </summary>
	public void checkEquipAvailable ()
	{
		int atItemTier = 0;
		// Both values are overwritten on each pass for towers 1 to 20, so nothing carries over
		// from one tower to the next.
		int atKills = 0;
		bool available = false;

		for (int tower = 1;  tower <= 20; tower++) {

			switch (tower) {
			case 1:
				atItemTier = GameManager.Instance.tower1AtEquipTier;
				atKills = GameManager.Instance.tower1Kills;
				break;
			case 2:
				atItemTier = GameManager.Instance.tower2AtEquipTier;
				atKills = GameManager.Instance.tower2Kills;
				break;
			case 3:
				atItemTier = GameManager.Instance.tower3AtEquipTier;
				atKills = GameManager.Instance.tower3Kills;
				break;
			case 4:
				atItemTier = GameManager.Instance.tower4AtEquipTier;
				atKills = GameManager.Instance.tower4Kills;
				break;
			case 5:
				atItemTier = GameManager.Instance.tower5AtEquipTier;
				atKills = GameManager.Instance.tower5Kills;
				break;
			case 6:
				atItemTier = GameManager.Instance.tower6AtEquipTier;
				atKills = GameManager.Instance.tower6Kills;
				break;
			case 7:
				atItemTier = GameManager.Instance.tower7AtEquipTier;
				atKills = GameManager.Instance.tower7Kills;
				break;
			case 8:
				atItemTier = GameManager.Instance.tower8AtEquipTier;
				atKills = GameManager.Instance.tower8Kills;
				break;
			case 9:
				atItemTier = GameManager.Instance.tower9AtEquipTier;
				atKills = GameManager.Instance.tower9Kills;
				break;
			case 10:
				atItemTier = GameManager.Instance.tower10AtEquipTier;
				atKills = GameManager.Instance.tower10Kills;
				break;
			case 11:
				atItemTier = GameManager.Instance.tower11AtEquipTier;
				atKills = GameManager.Instance.tower11Kills;
				break;
			case 12:
				atItemTier = GameManager.Instance.tower12AtEquipTier;
				atKills = GameManager.Instance.tower12Kills;
				break;
			case 13:
				atItemTier = GameManager.Instance.tower13AtEquipTier;
				atKills = GameManager.Instance.tower13Kills;
				break;
			case 14:
				atItemTier = GameManager.Instance.tower14AtEquipTier;
				atKills = GameManager.Instance.tower14Kills;
				break;
			case 15:
				atItemTier = GameManager.Instance.tower15AtEquipTier;
				atKills = GameManager.Instance.tower15Kills;
				break;
			case 16:
				atItemTier = GameManager.Instance.tower16AtEquipTier;
				atKills = GameManager.Instance.tower16Kills;
				break;
			case 17:
				atItemTier = GameManager.Instance.tower17AtEquipTier;
				atKills = GameManager.Instance.tower17Kills;
				break;
			case 18:
				atItemTier = GameManager.Instance.tower18AtEquipTier;
				atKills = GameManager.Instance.tower18Kills;
				break;
			case 19:
				atItemTier = GameManager.Instance.tower19AtEquipTier;
				atKills = GameManager.Instance.tower19Kills;
				break;
			case 20:
				atItemTier = GameManager.Instance.tower20AtEquipTier;
				atKills = GameManager.Instance.tower20Kills;
				break;
			default: break;
			}

			// Example: AtEquipTier 3 needs 300 after subtracting 100 and 200 for tiers 1 and 2, so
			// 600 total kills; tier 1 needs 100, and tier 0 needs 0, which any non-negative count
			// meets.
			int killsNeeded = 100 * atItemTier;

			if (atItemTier > 1) {
				int temp = 1;
				while (temp < atItemTier) {
					// Removes 100*temp for each earlier tier temp, making the total needed for
					// tier t equal to 100*t*(t+1)/2.
					atKills -= 100 + 100 * (temp - 1);
					temp++;
				}
			}

			if (atKills >= killsNeeded) {
				available = true;
				// Pushing the loop counter past 20 ends the scan at the first tower that
				// qualifies.
				tower = 99;
			}
		}

		// Every marker is written on both branches, so a stale "on" state is cleared when no tower
		// qualifies anymore.
		if (available) {
			this.notifEquip1.SetActive(true);
			this.notifEquip2.SetActive(true);
			this.notifEquip3.SetActive(true);
		} else {
			this.notifEquip1.SetActive(false);
			this.notifEquip2.SetActive(false);
			this.notifEquip3.SetActive(false);
		}
	}

}
