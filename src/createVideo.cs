using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Neither Start nor Update runs any code for this component.
/// </summary>
public class createVideo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
