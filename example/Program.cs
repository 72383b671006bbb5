using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Program
{
    /// <summary>
    /// Adds a fresh T to the prefab and instantiates it, so the returned component belongs to the
    /// (Clone) object in Motor.objetos while the prefab itself is never stepped; the new()
    /// constraint is what AddComponent requires.
    /// </summary>
    static T Poner<T>(GameObject prefab, float x, float y) where T : MonoBehaviour, new()
    {
        return Object.Instantiate(prefab.AddComponent<T>(), new Vector3(x, y, 0), Quaternion.identity);
    }

    public static DronePlayer Escena()
    {
        // Clearing the object list and the clock lets each test call Escena and start from an
        // empty scene at time zero.
        Motor.objetos.Clear();
        Time.time = 0;
        var prefab = new GameObject("Dron") { tag = "Player" };
        prefab.AddComponent<Animator>();
        var dron = Poner<DronePlayer>(prefab, 0, 0);
        // These fields are set on the clone after Instantiate, which is early enough because Motor
        // calls Start only at the first Step.
        dron.firepoint = dron.transform;
        dron.CantPilas = 3;
        dron.offset = 40;
        dron.PosPrimeraPila = new GameObject("PosPrimeraPila").AddComponent<RectTransform>();
        dron.PosPrimeraPila.position = new Vector3(20, 400, 1);
        dron.Mycanvas = new GameObject("Canvas").AddComponent<Canvas>();
        dron.Pila = new GameObject("Pila").AddComponent<Image>();
        dron.Estela2 = new GameObject("Estela") { tag = "golpe" };
        dron.Estela2.AddComponent<Animator>();
        dron.Estela2.AddComponent<EstelaCod>();
        dron.padreestelas = new GameObject("Estelas");
        dron.Libro = new GameObject("Libro") { tag = "Disparo" };
        dron.Libro.AddComponent<Librocode>();
        dron.LibroAm = new GameObject("LibroAm") { tag = "PlanAmbiental" };
        dron.LibroAm.AddComponent<LibroAm>();

        var planta = Poner<color>(new GameObject("Planta"), 3, 0);
        planta.PlantaVerde = new GameObject("PlantaVerde");
        planta.Cambiar = planta.transform;
        var planta2 = Poner<colorA>(new GameObject("Planta2"), -3, 0);
        planta2.PlantaVerde = new GameObject("PlantaVerde2");
        planta2.Cambiar = planta2.transform;
        var barril = Poner<Barril>(new GameObject("Barril"), 0, 3);
        barril.BarrilTapado = new GameObject("BarrilTapado");
        barril.Posbarril = barril.transform;
        var trabajador = Poner<Trabcod>(new GameObject("Trabajador"), 0, -3);
        trabajador.Cambio = new GameObject("TrabajadorCambiado");
        trabajador.PosMuneco = trabajador.transform;

        var historia = Poner<TextosPP>(new GameObject("Historia"), 100, 100);
        for (int i = 1; i <= 10; i++)
        {
            // Fields text1 to text10 are filled by reflection with bare objects; if TextosPP has
            // no public field of that name, GetField gives null and SetValue throws a
            // NullReferenceException.
            typeof(TextosPP).GetField("text" + i).SetValue(historia, new GameObject("Texto" + i));
        }
        historia.text1.AddComponent<TextCode>();
        historia.text2.AddComponent<TextCode2>();
        return dron;
    }

    public static void Main()
    {
        var dron = Escena();
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            var palabras = linea.Split();
            // A key counts as held when any word of the line equals its KeyCode name, ignoring
            // case: "space rightarrow" gives {Space, RightArrow}, unknown words are skipped, and
            // an empty line releases every key.
            Input.teclas = Enum.GetValues<KeyCode>().Where(k => palabras.Contains(k.ToString(), StringComparer.OrdinalIgnoreCase)).ToHashSet();
            // Each input line is one frame of one second.
            Motor.Step(1);
            Console.WriteLine($"{Time.time}s Dron at {dron.transform.position} SpeedX {dron.GetComponent<Animator>().GetFloat("SpeedX")}");
        }
    }
}
