/*
 * Lays out CantPilas battery icons on the canvas at startup, then each frame moves this object by
 * the input axes and drives its Animator from the horizontal one. Space, Z and X spawn prefabs at
 * firepoint, and only the Space trail gets a parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class DronePlayer : MonoBehaviour
{
    private Animator anim;
    public float speedMovX = 1;
    public float speedMovY = 1;
    public float x;
    public float y;
    public Image Pila;
    public int CantPilas;
    public RectTransform PosPrimeraPila;
    public Canvas Mycanvas;
    public int offset;
    public Transform firepoint;
    public GameObject Estela2;
    public AnimationClip Esteladron;
    public GameObject padreestelas;
    public GameObject Libro;
    public GameObject PadreLibros;
    public GameObject LibroAm;
    void Start()
    {
        anim = GetComponent<Animator>();
        for (int i = 0; i < CantPilas; i++)
        {
            var pila = Instantiate(Pila, PosPrimeraPila.position, Quaternion.identity);
            pila.transform.SetParent(Mycanvas.transform);
            // Moves the marker itself, so each icon lands offset further right: offset 40 and
            // three icons give x0, x0+40, x0+80, leaving the marker at x0+120.
            PosPrimeraPila.position = new Vector3(PosPrimeraPila.position.x + offset, PosPrimeraPila.position.y, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        x = Input.GetAxis("Horizontal");
        y = Input.GetAxis("Vertical");
        // Axes run from -1 to 1, and scaling by deltaTime makes the speeds units per second.
        transform.Translate(0, y * Time.deltaTime * speedMovY, 0);
        transform.Translate(x * Time.deltaTime * speedMovX, 0, 0);
        anim.GetComponent<Animator>();

        anim.SetFloat("SpeedX", x);

        if (Input.GetKeyDown(KeyCode.Space))
        {
            var estela = Instantiate(Estela2, firepoint.position, Quaternion.identity);
            estela.transform.parent = padreestelas.transform;
        }

        if (Input.GetKeyDown(KeyCode.Z))
        {
            Instantiate(Libro, firepoint.position, Quaternion.identity);

        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            Instantiate(LibroAm, firepoint.position, Quaternion.identity);
        }
    }
}
