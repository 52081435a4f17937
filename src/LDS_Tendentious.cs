/*
 * Static helpers that spread a coin total over slots with a bias. getDistribution first gives each
 * slot its minimum, then hands out the rest one coin at a time to slots chosen by getRandomIndex.
 * The weights come from an AnimationCurve sampled at i/size and are laid over a shuffled slot
 * order kept in the shared disorderly array. A slot at its maximum passes the coin to the next
 * free slot above it, or else below it, and coins left when every slot is full are dropped.
 */
using UnityEngine;

public class LDS_Tendentious {
	
	/// <summary>
	/// Set by getDistribution before getRandomIndex reads it, so getRandomIndex depends on that
	/// order of calls.
	/// </summary>
	static int[] disorderly;

	static float low = 0.2f;
	static float medium = 0.6f;
	static float high = 0.2f;


	/// <summary>
	/// Chooses one of three bands, 0 to 0.2, 0.2 to 0.8 and 0.8 to 1, each with equal chance, so
	/// the narrow outer bands are denser per unit. A Random.value of exactly 0 gives a=0, and r
	/// stays 0.
	/// </summary>
	public static float getRandom(){
		
		float a = Mathf.Ceil(Random.value * 3);
		float r = 0f;
		if(a == 1){
			
			r = Random.value * low;
		} else if(a == 2){
			
			r = Random.value * medium + low;
		} else if(a == 3){
			
			r = Random.value * high + medium + low;
		}		
		
		return r;
	}
	
	public static float getRandom(float min, float max){
		
		return min + getRandom() * (max - min);
	}

	public static int[] getDistribution(
		AnimationCurve distributionCurve, int population_size, int total_coins, float[] max_coin, int[] min_coins){

		int[] coin = new int[population_size];

		for (int i=0; i < population_size; i ++) {
			coin[i] = min_coins[i];
			total_coins -= min_coins[i];
		}

		// A negative total means the minimums alone exceed the coins, and the minimums are
		// returned as they are.
		if (total_coins < 0) {
			Debug.LogError("total_coins < population_size");
			return coin;
		}

		if (total_coins > 0) {

			disorderly = new int [population_size];

			float sum_random = 0f;
			for (int i = 0; i < population_size; i ++) {
				
				// The sum of curve weights is the range that getRandomIndex draws from.
				sum_random += (distributionCurve.Evaluate(i/(float)population_size));
				disorderly[i] = i;
			}

			disorderly = getDisorderly(disorderly);
			while (total_coins > 0) {
				
				int i = getRandomIndex(distributionCurve, population_size, sum_random);
				if (coin[i] < max_coin[i]) {

					coin[i] ++;
					total_coins --;
				} else {
					
					bool isGone = false;
					// A full slot hands the coin to the first slot above it with room, and failing
					// that to the first one below it.
					for (int j = i; j < population_size; j ++) {
						
						if (coin[j] < max_coin[j]) {

							isGone = true;
							coin[j] ++;
							break;
						}
					}
					
					if (!isGone) {
						for (int j = i; j >= 0; j --) {
							
							if (coin[j] < max_coin[j]) {

								isGone = true;
								coin[j] ++;
								
								break;
							}
						}
					}
					if (isGone) {
						total_coins --;
					} else {
						// Esse caso é para quando não tem mais lugar para distribuir moedas
						break;
					}
				}
				
			}
		}


		return coin;
	}

	public static int getRandomIndex (
		AnimationCurve distributionCurve, int population_size, float sum)
	{
		// Walks the cumulative weights until the draw falls inside one slot's interval. With
		// weights 1, 2 and 1, the sum is 4, and a draw of 2.5 lands in the second interval (1 to
		// 3), which returns disorderly[1].
		float random = Random.value * sum;
		float accPreVal = 0f;
		float accVal = 0f;
		for(int i = 0; i < population_size; i ++){
			accVal += distributionCurve.Evaluate(i/(float)population_size);
			
			if (random >= accPreVal && random <= accVal) {
				
				return disorderly[i];
			}
			accPreVal = accVal;
		}
		// Reached only through float rounding at the top end; it returns the last index without
		// the shuffle.
		return population_size - 1;
	}
	
	/// <summary>
	/// Shuffles in place by swapping each position with a random one, and returns the same array.
	/// </summary>
	public static int[] getDisorderly(
		int[] v){
		
		for (int i = 0; i < v.Length; i ++) {
			
			int j = Random.Range(0, v.Length);
			
			int a = v[i];
			v[i] = v[j];
			v[j] = a;
		}
		
		return v;
	}
}
