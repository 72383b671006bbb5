using UnityEngine;

public class Librocode : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This is called each frame, and the object is removed about 3 seconds after its first
        // Update.
        Destroy(gameObject, 3f);
    }
}
