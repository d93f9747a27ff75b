using UnityEngine;
using UnityEngine.SceneManagement;

public class playAgain : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void restart()
    {
        // Reloads build index 1. Static fields are reset only because each script's Start assigns
        // them again.
        SceneManager.LoadScene(1);
    }
}
