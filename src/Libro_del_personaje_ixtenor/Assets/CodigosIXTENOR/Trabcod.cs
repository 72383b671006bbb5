using UnityEngine;

public class Trabcod : MonoBehaviour
{
    public Transform PosMuneco;
    public GameObject Cambio;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// A hit from an object tagged golpe replaces this object with Cambio at PosMuneco's position,
    /// not its own.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == ("golpe"))
        {
            Instantiate(Cambio, PosMuneco.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
