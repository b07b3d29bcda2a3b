/*
 * Counts down six seconds of play after the first tap, then spawns a coin at x = 0 with a random
 * height between -1.4 and 1.6. It spawns only when no coin object is found by name.
 */
using UnityEngine;

public class SpawnCoinScript : MonoBehaviour
{

    #region Variables

    private float timer;
    public GameObject nextGO;



    #endregion

    #region Unity Callbacks

    void Start()
    {
        timer = 6f;
    }

    void Update()
    {
        if(PlayerScript.isReady == true)
        {
            timer = timer - Time.deltaTime;
        }

        if(timer < 0)
        {
            if(GameObject.Find("Coin(Clone)") == null && GameObject.Find("Coin") == null)
            {
                Vector2 spawnLocation = new Vector2(0, Random.Range(-1.4f, 1.6f));
                Instantiate(nextGO, spawnLocation, Quaternion.identity);
                timer = 6f;
            }

            // The countdown keeps restarting while a spawned coin still exists, so the next coin
            // comes six seconds after the current one is gone.
            if(GameObject.Find("Coin(Clone)") != null)
            {
                timer = 6f;
            }
            
        }

    }

    #endregion
}
