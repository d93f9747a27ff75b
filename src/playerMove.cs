/*
 * Moves the player right every frame while this component is enabled, keeping the speeds in static
 * fields so other scripts can read them. Start sets the starting values, then Update calls move,
 * which speeds up while Space is held and eases back otherwise. startTimer and gameTimer turn it
 * on and off.
 */
using UnityEngine;

public class playerMove : MonoBehaviour
{

    
    /// <summary>
    /// Forward speed in units per second; move changes it every frame, and Start resets it to 15.
    /// </summary>
    public static float baseSpeed;
    public static float upSpeed;
    public static float downSpeed;
    public static float maxSpeed;
    public static float maxVerticalSpeed;

    /// <summary>
    /// Amount taken off baseSpeed on each frame that Space is not held.
    /// </summary>
    public static float decSpeed;




    
    



    
        // Start is called before the first frame update
    void Start()
    {
        baseSpeed = 15;
        
        upSpeed = 5;
        
        downSpeed = 5;

        maxSpeed = 40;
        maxVerticalSpeed = 30;

        decSpeed = 0.5f;




        

    }

    // Update is called once per frame
    void Update()
    {
        



        move();



    }

















    public void move()
    {
        if (Input.GetKey(KeyCode.Space)){
            // The check comes before the add, so holding Space from 15 reaches exactly 40 after 50
            // frames and stays there.
            if (baseSpeed < maxSpeed){
                baseSpeed += 0.5f;
            }
            

            transform.Translate(Vector3.right * Time.deltaTime * baseSpeed);
            



            
            if(Input.GetKey(KeyCode.W) == true){
                // Climbing works only while Space is also held, and it stops once y passes 10.
                // Because the check runs before the move, one frame can carry the player slightly
                // above 10.
                if (transform.position.y <= 10){
                // Only Start resets upSpeed, so it grows across climbs, up to maxVerticalSpeed.
                if (upSpeed < maxVerticalSpeed){
                    upSpeed += 0.5f;
                }
                
                
                transform.Translate(Vector3.up * Time.deltaTime * upSpeed);
                

                }
            }

            if(Input.GetKey(KeyCode.S) == true){
                // Descent mirrors the climb: it stops below -10, and downSpeed also keeps its
                // growth until Start runs again.
                if (transform.position.y >= -10){
                if (downSpeed < maxVerticalSpeed){
                    downSpeed += 0.5f;
                }
                
                
                transform.Translate(Vector3.down * Time.deltaTime * downSpeed);

                }
            }
            // Logs the timer value, hit count and speeds on every frame that move runs.
            Debug.Log (gameTimer.timeFinal
            + "No. Of Hits:"
            + playerShapeDetector.hitNum
            + " | Base Speed: "
            + baseSpeed
            + " | Up Speed: "
            + upSpeed
            + " | Down Speed:"
            + downSpeed
            + " | Max Speed:"
            + maxSpeed);
                

        }

             
        


        else{
            // With baseSpeedDec at 0 the floor is 15.2. From 40, steps of 0.5 stop at 15.0,
            // because 15.5 is above 15.2 but 15.0 is not.
            if (baseSpeed > 15.2f - playerShapeDetector.baseSpeedDec){
                baseSpeed -= decSpeed;
            }
            

            transform.Translate(Vector3.right * Time.deltaTime * baseSpeed);

            Debug.Log (gameTimer.timeFinal
            + "No. Of Hits:"
            + playerShapeDetector.hitNum
            + " | Base Speed: "
            + baseSpeed
            + " | Up Speed: "
            + upSpeed
            + " | Down Speed:"
            + downSpeed
            + " | Max Speed:"
            + maxSpeed);


        }
    }

    

        
   
}
