/*
 * Picks a random set of small integers, one for each atributos entry, where x and y are that
 * entry's minimum and maximum and the values sum to a requested cost. getEnemy clamps the cost
 * into the reachable range. It then draws random numbers below 10^n, splits each one into n
 * decimal digits with getNumbers, and retries until every digit lies within its bounds and the
 * digits add up to the cost.
 */
using UnityEngine;


public class RandomEnemy : MonoBehaviour
{

    public Vector2[] atributos;

    void Start()
    {
        string teste = "123";
        print(teste[2]);
        int b = int.Parse("" + teste[2]);
        b++;
        print(b);

    }

    void Update()
    {
        int[] x = getEnemy(30);
        print(x [0] + "-" + x [1] + "-" + x [2] + "-" + x [3] + "-" + x [4] );

    }

    public int[] getEnemy(int custo)
    {
        int[] enemy = new int[atributos.Length];
        int count = 0;
        int min = 0;

        for (int i = 0; i < atributos.Length; i++)
        {
            // Summing every maximum and every minimum gives the reachable cost range; for example,
            // bounds (1,3) and (0,4) allow costs from 1 to 7.
            count += (int)atributos[i].y;
            min += (int)atributos[i].x;
        }

        if (custo > count)
        {
           Debug.LogError("custo " + custo + " > max_custo " + count);
            custo = count;

        }
        // Nor could a cost below the sum of minimums, so it is raised.
        if (custo < min)
        {
           Debug.LogError("custo " + custo + " < min_custo " + min);
            custo = min;

        }
        bool found = false;
        float[] numbers = new float[enemy.Length];
        while (!found)
        {
            // With three attributes total is 1000, so id runs from 0 to 999 and each decimal digit
            // supplies one attribute's value.
            float total = Mathf.Floor(Mathf.Pow(10, atributos.Length));

            int id = Random.Range(0, (int)total);

            numbers = getNumbers(id, atributos.Length);
            
            found = true;
            int i;
            for (i = 0; i < numbers.Length; i++)
            {
                if (numbers[i] > atributos[i].y || numbers[i] < atributos[i].x)
                {

                    found = false;

                    break;
                }

            }
            if (found)
            {
                float r = 0;
                for (i = 0; i < numbers.Length; i++)
                {
                    r += numbers[i];
                }
                // Rejection sampling: draws repeat until one sums to custo.
                if (r != custo){
                    found = false;
                }
            }

        }

        for (int i = 0; i < numbers.Length; i++)
        {
            enemy[i] = (int)numbers[i];
            
        }
        return enemy;
    }

    public float[] getNumbers(int n, int size)
    {
        float[] numbers;

        string s = "" + n;
        // Left-pads with zeros so that, for size 3, n = 7 becomes "007" and yields 0, 0, 7.
        for (; s.Length < size; )
        {
            s = "0" + s;
        }
        numbers = new float[s.Length];
        for (int i = 0; i < s.Length; i++)
        {
            numbers[i] = int.Parse("" + s[i]);
        }
        return numbers;

    }

   
}
