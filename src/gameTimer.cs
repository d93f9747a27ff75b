using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main play countdown. At zero it stops player and terrain movement and shows the game-over
/// object.
/// </summary>
public class gameTimer : MonoBehaviour
{
    public Text countdownText;
    public int timeLeft = 180;
    public static int timeFinal;

    public GameObject movePlayer;
    public GameObject moveTerrain;
    public GameObject curObj;
    public GameObject gameOver;




    // Start is called before the first frame update
    void Start()
    {
        timeFinal = 0;
        StartCoroutine ("LoseTime");

        
    }

    // Update is called once per frame
    void Update()
    {
        countdownText.text = "MISSILE ATTACK COUNTDOWN: <color=white>" + timeLeft + "</color>";

        if (timeLeft <= 0){

            // Stopping by name works only because LoseTime was started with its string name.
            StopCoroutine("LoseTime");

            movePlayer.GetComponent<playerMove>().enabled = false; //To disable the playerMove script
            moveTerrain.GetComponent<terrainMove>().enabled = false; //To disable the terrainMove script

            curObj.SetActive(false);

            gameOver.SetActive(true);
             

            
        }
        
    }
    IEnumerator LoseTime()
    {
        while (true){
            yield return new WaitForSeconds (1); 

            // timeFinal is copied before the decrement, so it trails timeLeft by one: 180 after
            // the first second.
            timeFinal = timeLeft;
            timeLeft --;
        }
    }

}
