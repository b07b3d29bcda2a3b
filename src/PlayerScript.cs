/*
 * Controls the player ball and holds the round's shared static state. A tap pushes the ball up and
 * blocks further taps; touching an enemy pushes it back down and adds a point; touching a Finish
 * object ends the round, saves scores and hides the scene. Other scripts read and change these
 * statics: EnemyScript sets the direction and click lock, StopperScript gives tapping back, and
 * SpawnCoinScript waits for isReady.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    #region Variables

    public static bool gameOverShow = false;


    private Rigidbody2D rb;
    private ParticleSystem pS;
    public AudioClip Swish;
    public AudioClip BlipClick;
    public AudioClip impact;

    private AudioSource aSource;

    public static int count = 0;
    public static int score;
    public static int highScore;
    public static int coinScore;
    public static bool isLeft = false;
    public static bool isRight = false;
    public static bool isReady = false;
    public static bool isStopper = false;
    public static bool showHighScore;
    public static bool isClickAble = false;
    public static bool showScore = false;


    public GameObject gameOverGO;
    public GameObject tapToDash;
    public GameObject coinGO;
    public GUISkin scoreSkin;
    public GUISkin coinSkin;

    public GameObject GO0;
    public GameObject GO1;
    public GameObject GO2;
    public GameObject GO3;
    public GameObject GO4;
    public GameObject GO5;
    public GameObject GO6;
    public GameObject particleEffect;
    public GameObject pauseButton;


    #endregion

    #region Unity Callbacks

    /// <summary>
    /// Static fields outlive scene loads, so each one is reset here to start the round cleanly.
    /// count must return to 0 so that the first enemy hit makes it 1 (odd) and sends the next enemy
    /// to the right.
    /// </summary>
    void Start()
    {
        gameOverShow = false;
        showScore = true;
        isStopper = false;
        pS = gameObject.GetComponent<ParticleSystem>();
        score = 0;
        gameOverGO.SetActive(false);
        showHighScore = false;
        aSource = gameObject.GetComponent<AudioSource>();
        isClickAble = true;
        isLeft = true;
        isRight = false;
        isReady = false;
        count = 0;
        rb = gameObject.GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (isClickAble == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // A tap applies 650 units of force along the ball's local up. isClickAble then
                // stays false until a stopper collision sets it again, so each tap launches the
                // ball once.
                rb.AddForce(transform.up * 650);
                isClickAble = false;
                // isReady first becomes true here, which starts the coin spawn countdown. Setting
                // isStopper lets the next stopper re-enable tapping.
                isReady = true;

                if(ButtonScript.isMute == false)
                {
                    aSource.PlayOneShot(Swish, 1f);
                }

                isStopper = true;
                tapToDash.SetActive(false);



            }

        }


    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
           

            // The downward force of 850 is larger than the tap's 650, so the ball is sent back
            // toward the stopper below.
            rb.AddForce(-transform.up * 850);

  
            
            score++;

            if(ButtonScript.isMute == false)
            {
                aSource.PlayOneShot(BlipClick, 1f);
            }

           

        }

        if(other.gameObject.tag == "Finish")
        {
            isClickAble = false;

            if(ButtonScript.isMute == false)
            {
                aSource.PlayOneShot(impact, 1f);
            }

            

            // The stored best changes only on a strict improvement: scoring 10 against a best of
            // 10 leaves it unchanged and showHighScore false. Beating the best also reports the
            // score to the leaderboard and saves it immediately.
            if(score > highScore)
            {
                
                Social.ReportScore(score, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
                {

                });


                highScore = score;
                showHighScore = true;
                PlayerPrefs.SetInt("highScore", highScore);
                

                PlayerPrefs.Save();


                
            }

            // Coins are saved at every game over, whether or not the best changed.
            PlayerPrefs.SetInt("coinScore", coinScore);
            PlayerPrefs.Save();

            


            // Hides the pause button, plays the burst, disables the ball's collider, and hides the
            // listed sprites and the coin so that only the game-over display remains.
            pauseButton.SetActive(false);
            pS.Play();
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
            particleEffect.SetActive(false);
            GO0.GetComponent<SpriteRenderer>().enabled = false;
            GO1.GetComponent<SpriteRenderer>().enabled = false;
            GO2.GetComponent<SpriteRenderer>().enabled = false;
            GO3.GetComponent<SpriteRenderer>().enabled = false;
            GO4.GetComponent<SpriteRenderer>().enabled = false;
            GO5.GetComponent<SpriteRenderer>().enabled = false;
            GO6.GetComponent<SpriteRenderer>().enabled = false;

            showScore = false;
           
            coinGO.GetComponent<SpriteRenderer>().enabled = false;


            // Start cleared gameOverShow, so the first Finish contact shows the game-over object.
            // The Gameover scene is loaded, after one second, only from the else branch, when the
            // flag was already set.
            if (gameOverShow == false)
            {
                
                gameOverGO.SetActive(true);
                gameOverShow = true;


                

            }

            else if (gameOverShow == true)
            {
                
                StartCoroutine(NextLevel());
            }

        }
    }

    void OnGUI()
    {
        if(showScore == true)
        {
            GUI.skin = scoreSkin;
            // The score is drawn near the top centre and the coin total near the top right, both
            // only while showScore is true.
            GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 20, 300f, 300f), score.ToString());

            GUI.skin = coinSkin;
            GUI.Label(new Rect(Screen.width / 1.15f, Screen.height / 17.8f, 300f, 300f), coinScore.ToString());
        }
        
    }

    #endregion

    #region Methods

    IEnumerator NextLevel()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Gameover");

    }


    #endregion
}
