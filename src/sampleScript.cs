using UnityEngine;

/// <summary>
/// Only exposes an inspector reference; Start and Update run no code.
/// </summary>
public class sampleScript : MonoBehaviour
{

    public GameObject shit;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
