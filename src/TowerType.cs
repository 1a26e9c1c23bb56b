/// <summary>
/// Twenty tower kinds, numbered zero to nineteen in declaration order.
/// </summary>
public enum TowerType {
	Knight,
	Snowblower,
	AxeThrower,
	Giant,
	Spider,
	Turret,
	Marine,
	Minotaur,
	IceGiant,
	Golem,
	Compsognathus,
	Sharpshooter,
	DragonBoar,
	Cyclops,
	Tank,
	Flamethrower,
	RocketTurret,
	ForestGuard,
	IceRhino,
	MageTower
}
