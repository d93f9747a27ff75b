using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A standalone countdown that shows "Times Up!" at zero.
/// </summary>
public class Timer : MonoBehaviour
{
    public Text countdownText;
    public int timeLeft = 5;

    

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine ("LoseTime");

        
    }

    // Update is called once per frame
    void Update()
    {
        countdownText.text = ("Time Left = " + timeLeft);

        if (timeLeft <= 0){

            StopCoroutine("LoseTime");
            // This replaces the "Time Left" text set just above, every frame from zero on.
            countdownText.text = ("Times Up!");
            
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
