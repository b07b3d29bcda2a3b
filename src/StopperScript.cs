/*
 * Catches the player by cutting its gravity scale on contact. Once a tap has set isStopper, it
 * gives tapping back and destroys itself; EnemyScript spawns a new stopper at each enemy hit.
 */
using UnityEngine;

public class StopperScript : MonoBehaviour
{

    #region Variables
    public Rigidbody2D playerRB;




    #endregion

    #region Unity Callbacks
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            playerRB.gravityScale = 0.085f;

            if(PlayerScript.isStopper == true)
            {

                PlayerScript.isClickAble = true;
                Destroy(gameObject);
            }
        }
    }

    #endregion
}
