/*
 * Moves an enemy from side to side. When the player touches it, it spawns the next enemy on the
 * opposite edge and a fresh stopper, flips the shared direction flags, and removes itself after a
 * particle burst. The parity of PlayerScript.count decides which side the next enemy appears on,
 * so enemies alternate between left and right.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    #region Variables

    private ParticleSystem pS;
    private AudioSource aSource;
    public AudioClip echoAffirm;
    private float timer;
    private bool doTransform;
    public GameObject nextGO;
    public GameObject Stopper;
    public GameObject particleEffect;


    #endregion

    #region Unity Callbacks

    void Start()
    {
        aSource = gameObject.GetComponent<AudioSource>();
        pS = gameObject.GetComponent<ParticleSystem>();

    }

    void Update()
    {
        // The timer accumulates scaled time, so the motion freezes while Time.timeScale is 0.
        timer = timer + Time.deltaTime;

        if (PlayerScript.isLeft == true)
        {
            float speed = 3.5f;

            // PingPong bounces timer*3.5 between 0 and 4.8, and the shift puts x in the range -2.4
            // to 2.4. For example, timer 1 gives 3.5 and x = 1.1; the isRight branch mirrors this
            // and gives x = -1.1 at the same moment. If neither flag is set, the enemy does not
            // move.
            transform.position = new Vector3(Mathf.PingPong(timer * speed, 4.8f) - 2.4f, transform.position.y, transform.position.z);
        }

        if (PlayerScript.isRight == true)
        {
            float speed = 3.5f;


            transform.position = new Vector3(-Mathf.PingPong(timer * speed, 4.8f) + 2.4f, transform.position.y, transform.position.z);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            Vector2 spawnLocation = new Vector2(0, -3.6f);
            // A new stopper appears at (0, -3.6) on every hit, and StopperScript uses it to give
            // tapping back when the player lands.
            Instantiate(Stopper, spawnLocation, Quaternion.identity);

            PlayerScript.count++;

            



           // count was just incremented, so exactly one parity branch runs. An even count places
           // the next enemy at x = -2.4 and sets isLeft; an odd count places it at x = 2.4 and
           // sets isRight. Either way the height is random between -1.4 and 1.8.
           if(PlayerScript.count % 2 == 0)
            {
                PlayerScript.isClickAble = false;
                Vector2 transformLocation = new Vector2(-2.4f, Random.Range(-1.4f, 1.8f));
                Instantiate(nextGO, transformLocation, Quaternion.identity);
                PlayerScript.isRight = false;
                PlayerScript.isLeft = true;


                pS.Play();
                // Turning off the collider and sprite hides the enemy and stops it triggering
                // again while its particle burst plays out during the one-second delay before
                // Destroy.
                gameObject.GetComponent<CircleCollider2D>().enabled = false;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                particleEffect.SetActive(false);

                Destroy(gameObject, 1f);

            }

            if (PlayerScript.count % 2 == 1) 
            {
                PlayerScript.isClickAble = false;
                Vector2 transformLocation = new Vector2(2.4f, Random.Range(-1.4f, 1.8f));
                Instantiate(nextGO, transformLocation, Quaternion.identity);
                PlayerScript.isLeft = false;
                PlayerScript.isRight = true;

                pS.Play();
                gameObject.GetComponent<CircleCollider2D>().enabled = false;
                gameObject.GetComponent<SpriteRenderer>().enabled = false;
                particleEffect.SetActive(false);

                Destroy(gameObject, 1f);

            }



            }

        // Contact with a Respawn-tagged object only plays the echo sound, and only when sound is
        // not muted.
        if (other.gameObject.tag == "Respawn")
        {
            if(ButtonScript.isMute == false)
            {
                aSource.PlayOneShot(echoAffirm, 1f);
            }
            
        }
    }

    #endregion
}
