/// <summary>
/// Holds two counts and an int array, with no methods or checks.
/// </summary>
public class EnemyType {

	public int spawnPoints;
	public int enemies;
	public int[] attributes;
}
