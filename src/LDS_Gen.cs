/*
 * Generates an enemy population from a coin budget and spawns it around this object at Start.
 * createPopulation runs fixed steps in order, and each step reads fields that the earlier ones
 * set. It draws the total coins and gets the cheapest and dearest enemy from the attribute ranges.
 * It then picks spawn points and discounts the coins for them, picks the number of enemy types and
 * splits coins between them with LDS_Tendentious. Last, it fits spawn points and enemy counts per
 * type, splits each enemy's coins across its attributes, and instantiates the result.
 */
using UnityEngine;

public class LDS_Gen : MonoBehaviour {

	public Range[] attributes_coins;
	public float[] speed = new float[]{ 1f, 2f, 3f, 4f};
	public float[] hp = new float[]{240f, 300f, 500f, 1000f};
	public float[] damage = new float[]{20f, 40f, 70f, 100f};
	public float[] ressurect = new float[]{0.3f, 0.5f, 0.7f, 0.9f};

	public float[] special = new float[]{1f, 2f};

	public Range _population_size;
	public Range _total_coins;
	public Range _total_enemy_types;
	public Range _spawn_points;
	public DistributionCurve[] distributionCurves;
	public AnimationCurve evolution;
	public GameObject[] commons;

	/// <summary>
	/// Rewritten at several steps: first drawn, then raised to at least one enemy's cost, then
	/// discounted for spawn points.
	/// </summary>
	public int total_coins;
	/// <summary>
	/// Sum of the attribute minimums, which is the cost of the cheapest enemy and the divisor for
	/// the counts below.
	/// </summary>
	public int oneEnemyCost;
	public float maxOneEnemyCost;
	public int total_spawn_points;

	public int total_enemy_types;

	public int[] coins_by_type;

	public int[] spawn_point_by_enemy_type;

	public int[] enemies_by_type;

	/// <summary>
	/// attributes_by_type[t][a] is the coins that each enemy of type t spends on attribute a.
	/// </summary>
	public int[][] attributes_by_type;
	public EnemyType[] enemyTypes;

	/// <summary>
	/// Each spawn point beyond the first multiplies a coin budget by 0.85.
	/// </summary>
	private float spCost = 0.85f;
	// Use this for initialization
	void Start () {
		createPopulation();

		Screen.lockCursor = true;
		Screen.showCursor = false;
	}

	void Update () {
		;
	}

	public void setTotalCoins(){
		total_coins = _total_coins.getRandom();
		print("total coins ="+total_coins);
	}

	public void setOneEnemyCost(){
		oneEnemyCost = 0;
		for (int i = 0; i < attributes_coins.Length; i ++) {

			// Each minimum is truncated to int before it is summed.
			oneEnemyCost += (int)attributes_coins[i].min;
		}

		if (total_coins < oneEnemyCost) {
			
			total_coins = oneEnemyCost;
		}
	}

	private void setMaxOneEnemyCost(){
		maxOneEnemyCost = 0;
		for (int i = 0; i < attributes_coins.Length; i ++) {
			
			maxOneEnemyCost += attributes_coins[i].max;
		}
	}
	private void setTotalSpawnPoints(){

		// Lowers _spawn_points.max to the largest count whose discounted coins still buy one
		// cheapest enemy per point. For example, with 300 coins and cost 100, i=2 gives
		// floor(255/100)=2, but i=3 gives floor(216.75/100)=2, which is below 3, so max becomes 2.
		for (int i = 2; i <= _spawn_points.max; i ++) {
			
			float p = Mathf.Pow(spCost, i - 1) *total_coins;
			p = Mathf.Floor(p / oneEnemyCost);
			
			if (p < i) {
				_spawn_points.max = i - 1;
				break;
			}
		}
		total_spawn_points = _spawn_points.getRandom();
		print ("total spawn points ="+total_spawn_points);
		// Spends the discount for the drawn count: 2 spawn points turn 300 coins into 255.
		total_coins = (int) Mathf.Floor(Mathf.Pow(spCost, total_spawn_points - 1) *total_coins);
		print("total coins ="+total_coins);
	}


	private void setTotalEnemyTypes ()
	{
		// Up to five types, but no more than the number of cheapest enemies the coins buy; 255
		// coins at cost 100 allow 2.
		_total_enemy_types.max = Mathf.Min(5, Mathf.Floor(total_coins/oneEnemyCost));

		_total_enemy_types.min = 1;
		total_enemy_types = _total_enemy_types.getRandom();
		print("total enemy types ="+total_enemy_types);
	}

	/// <summary>
	/// Every type gets a minimum of oneEnemyCost and no maximum, so the coins left over after the
	/// minimums are spread by a randomly chosen curve.
	/// </summary>
	private void setCoinsByType(){
		float[] max_coin = new float[total_enemy_types];
		for (int i=0; i < total_enemy_types; i ++) {
			
			max_coin[i] = float.PositiveInfinity;
		}
		
		int[] min_coin = new int[total_enemy_types];
		for (int i=0; i < total_enemy_types; i ++) {
			
			min_coin[i] = oneEnemyCost;
		}
		
		coins_by_type = LDS_Tendentious.getDistribution(
			getRandomCurve(), total_enemy_types ,total_coins, max_coin,min_coin);

		printArray(coins_by_type, "coins_by_type");
	}

	private void setSpawnPointByEnemyType(){

		_spawn_points.max = total_spawn_points;

		spawn_point_by_enemy_type = new int[total_enemy_types];

		for(int i = 0; i < total_enemy_types; i ++){

			// Draws spawn points up to the total, then lowers the count until the discounted coins
			// cover one cheapest enemy per point. For example, 300 coins with 3 points gives 216,
			// which covers only 2; with 2 points it gives 255, which passes. Every type holds at
			// least oneEnemyCost, so the loop stops at one point at the latest.
			spawn_point_by_enemy_type[i] = _spawn_points.getRandom();
			
			int coinsPlus = (int) Mathf.Floor(Mathf.Pow(spCost, spawn_point_by_enemy_type[i] - 1)* coins_by_type[i]);
			while(coinsPlus/oneEnemyCost < spawn_point_by_enemy_type[i]){
				
				spawn_point_by_enemy_type[i]--;
				coinsPlus = (int) Mathf.Floor(Mathf.Pow(spCost, spawn_point_by_enemy_type[i] - 1)* coins_by_type[i]);
			}
			// The type's coins shrink to the discounted amount.
			coins_by_type[i] = coinsPlus;
		}
		printArray(spawn_point_by_enemy_type, "spawn_point_by_enemy_type");		
		printArray(coins_by_type, "coins_by_type");
	}

	private void setEnemiesByType(){
		enemies_by_type = new int[total_enemy_types];

		for(int i = 0; i < total_enemy_types; i ++){

			// maximo de 40% em um tipo de inimigo
			_population_size.max = (Mathf.Min (30, Mathf.Ceil(0.4f * coins_by_type[i] / oneEnemyCost)));

			// The minimum is how many enemies of the most expensive build the coins cover, but never
			// below 1, so every type draws at least one enemy. For example, 600 coins, cost 30 and
			// max cost 200 give min 3 and max min(30, ceil(8)) = 8; 100 coins give min 1.
			_population_size.min = Mathf.Max(1, Mathf.Floor(coins_by_type[i] / maxOneEnemyCost));

			// Draws between the bounds set above; these bounds keep each type from exceeding 30
			// enemies.
			enemies_by_type[i] = _population_size.getRandom();
		}
		printArray(enemies_by_type, "enemies_by_type");
	}

	private void setAttributes(){

		int[] coins_by_enemy_type = new int[total_enemy_types];
		
		for(int i = 0; i < total_enemy_types; i ++){
			
			// Both operands are int, so the quotient is already truncated before Ceil: 255 coins
			// over 2 enemies gives 127.
			coins_by_enemy_type[i] = (int) Mathf.Ceil(coins_by_type[i]/enemies_by_type[i]);
		}
		printArray(coins_by_enemy_type,"unit_cost_by_type");
		
		float[] max_coin = new float[attributes_coins.Length];
		for (int i=0; i < attributes_coins.Length; i ++) {
			
			max_coin[i] = attributes_coins[i].max;
		}
		
		int[] min_coin = new int[attributes_coins.Length];
		for (int i=0; i < attributes_coins.Length; i ++) {
			
			min_coin[i] = (int) attributes_coins[i].min;
		}
		printArray(min_coin,"min_coins_attribute");

		attributes_by_type = new int[total_enemy_types][];

		for(int i = 0; i < total_enemy_types; i ++){
			
			// Each enemy of the type gets at least each attribute's minimum and at most its
			// maximum; coins that fit under no maximum are dropped.
			attributes_by_type[i] = LDS_Tendentious.getDistribution(
				getRandomCurve(), attributes_coins.Length, coins_by_enemy_type[i], max_coin, min_coin);

			printArray(attributes_by_type[i],"attributes-type"+i+"-");
		}

}
	
		private void setEnemyTypes(){

		// Packs the per-type arrays, all of length total_enemy_types, into one record per type.
		enemyTypes = new EnemyType[total_enemy_types];

		for(int i = 0; i < total_enemy_types; i ++){

			enemyTypes[i] = new EnemyType();
			enemyTypes[i].spawnPoints = spawn_point_by_enemy_type[i];

			enemyTypes[i].enemies = enemies_by_type[i];

			enemyTypes[i].attributes = attributes_by_type[i];
		}
	}
	public void createPopulation(){
		setTotalCoins();
		setOneEnemyCost();
		setMaxOneEnemyCost();
		setTotalSpawnPoints();
		setTotalEnemyTypes();

		setCoinsByType();

		setSpawnPointByEnemyType();
	
		setEnemiesByType();

		setAttributes();

		setEnemyTypes();
		// Spawns the population that the steps above built.
		instantiate (enemyTypes);
	}


	/// <summary>
	/// Picks one of distributionCurves uniformly at random.
	/// </summary>
	public AnimationCurve getRandomCurve(){
		
		int n = distributionCurves.Length;
		if(n == 0){
			Debug.LogError("n==0");
		}
		int i = Random.Range (0, n);
		
		return distributionCurves[i].curve;
	}

	public void instantiate(EnemyType[] ets){

		foreach (EnemyType et in ets){

			instantiate(et);
		}
	}

	public void instantiate(EnemyType et){

		int enemies = et.enemies;
		int[] attributes = et.attributes;

		for(int i = 0; i < enemies; i ++){
			
			// Each enemy uses a randomly chosen prefab from commons.
			int random = Random.Range(0, commons.Length);
			
			GameObject enemy =(GameObject) Instantiate(commons[random],transform.position + this.getRandomVector(),transform.rotation);
			CSharp2JS cS = enemy.GetComponent<CSharp2JS>();
			// The attribute slots map in order to speed, hp, damage and ressurect, and their coin
			// amounts are passed on as the values, so attributes_coins needs at least four
			// entries.
			cS.speed = attributes[0];
			cS.hp = attributes[1];
			cS.damage = attributes[2];
			cS.ressurect = attributes[3];
			cS.SetAttributes();
		}
	}

	public Vector3 getRandomVector(){
		
		Vector3 vector = Vector3.zero;
		float range = 20f;
		vector.x = Random.Range(-range, range);
		// Pushes each axis 10 further away from zero on its own side, so x and z each lie between
		// 10 and 30 from the spawner; for example, -4 becomes -14.
		vector.x += Mathf.Abs(vector.x)/vector.x * 10;
		vector.z = Random.Range(-range, range);
		vector.z += Mathf.Abs(vector.z)/vector.z * 10;
		
		return vector;
	}

	/// <summary>
	/// Prints each element of a as name[index]=value.
	/// </summary>
	public static void printArray(int[] a, string s){
		for(int i = 0; i < a.Length; i ++){
			
			print(s+"["+i+"]="+a[i]);
		}
	}
}
