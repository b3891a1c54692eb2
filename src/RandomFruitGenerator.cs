using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomFruitGenerator : MonoBehaviour
{
    [SerializeField]
    private GameObject _fruitPrefab;

    private float _waitFor = 2f;
    private float _minX = -7.2f;
    private float _maxX = 8.2f;


    // Start is called before the first frame update
    void Start()
    {
        Instantiate(_fruitPrefab, new Vector2(0, 3.7f), Quaternion.identity);
        StartCoroutine(_generate(_waitFor));
    } // Start()

    IEnumerator _generate(float time)
    {
        // The first fruit is placed by Start, so the loop waits one interval before spawning more.
        yield return new WaitForSeconds(time);

        while(true)
        {
            Vector2 spawnPosition = new Vector2(Random.Range(_minX, _maxX), Random.Range(2.2f, 4f));
            Instantiate(_fruitPrefab, spawnPosition, Quaternion.identity);


            // Checked after each spawn, so the faster pace starts above ten points, for example at
            // score 11.
            if (Movements.score > 10)
            {
                _waitFor = 1.4f;
                Movements._sideWayForce = 40f;
            }


            yield return new WaitForSeconds(_waitFor);
        }
    } // _generate

} // RandomFruitGenerator
