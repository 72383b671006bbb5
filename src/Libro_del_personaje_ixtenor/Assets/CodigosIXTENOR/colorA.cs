using UnityEngine;

public class colorA : MonoBehaviour
{
    public GameObject PlantaVerde;
    public Transform Cambiar;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// A hit from an object tagged Disparo replaces this object with PlantaVerde at Cambiar's
    /// position, not its own.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == ("Disparo"))
        {
            Instantiate(PlantaVerde, Cambiar.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
