using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pre-play countdown. It keeps the player and terrain still until zero, then brings in the main
/// timer and score.
/// </summary>
public class startTimer : MonoBehaviour
{
    public Text countdownText;
    public int timeLeft = 5;
    public GameObject movePlayer;
    public GameObject moveTerrain;

    public GameObject curObj;
    public GameObject gameTimer;
    public GameObject phScore;




    // Start is called before the first frame update
    void Start()
    {
        // These are disabled in Start so no movement runs before the countdown ends.
        movePlayer.GetComponent<playerMove>().enabled = false; //To disable the playerMove script
        moveTerrain.GetComponent<terrainMove>().enabled = false; //To disable the terrainMove script

        StartCoroutine ("LoseTime");

        
    }

    // Update is called once per frame
    void Update()
    {
        countdownText.text = "STARTING IN <color=green>"+timeLeft+"</color>";

        // This block repeats every frame once zero is reached; setting the same states again
        // changes nothing.
        if (timeLeft <= 0){

            StopCoroutine("LoseTime");

            movePlayer.GetComponent<playerMove>().enabled = true; //To enable the playerMove script
            moveTerrain.GetComponent<terrainMove>().enabled = true; //To enable the terrainMove script
            
            // The main countdown object becomes active only here.
            gameTimer.SetActive(true);
            phScore.SetActive(true);
            curObj.SetActive(false);


           
            

            
        }
        
    }
    IEnumerator LoseTime()
    {
        while (true){
            yield return new WaitForSeconds (1); 


            timeLeft --;
        }
    }
}
