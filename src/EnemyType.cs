/// <summary>
/// Four enemy kinds, numbered zero to three in declaration order.
/// </summary>
public enum EnemyType {
	Normal,
	Slow,
	Fast,
	Boss
}
