using UnityEngine;

public class terrainMove : MonoBehaviour
{

    public static float terrainSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Static speed, set in Start: 100 units per second to the right.
        terrainSpeed = 100;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * Time.deltaTime * terrainSpeed);
    }
}
