/*
 * Counts collisions with objects named cloud and shows a hit animation and effect while touching
 * one. The fourth hit ends the round by stopping player and terrain movement and showing the final
 * score and the replay button. Update keeps the score text current from gameTimer, and Start
 * resets the static counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerShapeDetector : MonoBehaviour
{
    public static float baseSpeedDec;
    public static int hitNum;
    public Animator anim;
    public GameObject cloudFx;
    public GameObject gameOver;
    public GameObject movePlayer;
    public GameObject moveTerrain;
    public GameObject terrain1;
    public GameObject terrain2;

    public GameObject score;
    public GameObject scorePh;
    public GameObject btnPlayAgain;



    
        // Start is called before the first frame update
    void Start()
    {

       

        baseSpeedDec = 0;
        hitNum = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
        

        var playerScore = scorePh.GetComponent<Text> ();
        // The score is 30 points per second left on gameTimer's countdown, so 120 seconds left
        // shows SCORE: 3600.
        playerScore.text = "SCORE: " + gameTimer.timeFinal*30;
    }

    private void OnCollisionEnter(Collision col) 
    {
        // Objects are matched by name, so any object named exactly cloud counts as a hit.
        if (col.gameObject.name == "cloud"){
            hitNum ++;

            
            anim.SetBool("hit", true);
            cloudFx.SetActive(true);

            // This is an equality check, so only the fourth hit runs this block. Later hits still
            // count and animate.
            if (hitNum == 4){

            
                gameOver.SetActive(true);

                movePlayer.GetComponent<playerMove>().enabled = false; //To disable the playerMove script
                moveTerrain.GetComponent<terrainMove>().enabled = false; //To disable the terrainMove script

                score.SetActive(true);
                var playerScore = score.GetComponent<Text> ();
                playerScore.text = "SCORE: " + gameTimer.timeFinal*30;
                scorePh.SetActive(false);

                btnPlayAgain.SetActive (true);

                
            }
            
        }

        // Hitting bigCloud removes it and swaps which terrain object is active, without counting
        // as a hit.
        if (col.gameObject.name == "bigCloud"){

            
            Destroy(col.gameObject);
            terrain1.SetActive(false);
            terrain2.SetActive(true);

            


                
            
            
        }

    

        
        
    }
    /// <summary>
    /// Clears the hit animation and effect on leaving a cloud, so they show only during contact.
    /// </summary>
    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.name == "cloud"){

            anim.SetBool("hit", false);
            cloudFx.SetActive(false);

            
        }
    }

    


    }
