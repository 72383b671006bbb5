using UnityEngine;

public class EstelaCod : MonoBehaviour
{
    public Animator animes;
    // Start is called before the first frame update
    void Start()
    {
        animes = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        animes.GetComponent<Animator>();
        // This runs every frame, and the object is removed about 2 seconds after its first Update.
        Destroy(gameObject, 2f);
    }
}
