/*
 * Moves each cloud up or down once, in Start, by a random offset between minus and plus
 * startPosRange.
 */
using UnityEngine;

public class randomClouds : MonoBehaviour
{
    public float startPosRange;
    public float horizontalSpeed;
    public float verticalSpeed;
    public float amplitude;
    private Vector3 tempPosition;
    
    // Start is called before the first frame update
    void Start()
    {
        transform.position += new Vector3(0,Random.Range(-startPosRange, startPosRange),0);
        
    }

    void FixedUpdate()
    {
        
    }
}
