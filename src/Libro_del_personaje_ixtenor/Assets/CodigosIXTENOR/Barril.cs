using UnityEngine;

public class Barril : MonoBehaviour
{
    public Transform Posbarril;
    public GameObject BarrilTapado;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// On contact with an object tagged PlanAmbiental, this barrel is replaced by BarrilTapado at
    /// Posbarril's position, not its own.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == ("PlanAmbiental"))
        {
            Instantiate(BarrilTapado, Posbarril.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
