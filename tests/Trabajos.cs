/*
 * xUnit tests that rebuild the scene with Program.Escena and run it in one-second steps under
 * chosen held keys. They then check positions, parents, spawned and removed objects, and animator
 * values. Hasta holds its keys for every step until the clock reaches the target and returns the
 * names of live objects without the (Clone) suffix, and Clon fetches one live clone by name. The
 * clock and Motor.objetos are static, so each test starts with Escena to reset them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Trabajos
{
    /// <summary>
    /// The target is an absolute time, not a duration: Hasta(4) right after Hasta(3) takes one
    /// step, and a target already reached takes no step but still replaces the held keys.
    /// </summary>
    static string[] Hasta(float tiempo, params KeyCode[] teclas)
    {
        Input.teclas = teclas.ToHashSet();
        while (Time.time < tiempo)
        {
            Motor.Step(1);
        }
        return Motor.objetos.Select(o => o.name.Replace("(Clone)", "")).ToArray();
    }

    /// <summary>
    /// Single throws when no live clone or several share the name, so a lookup also asserts there
    /// is exactly one.
    /// </summary>
    static GameObject Clon(string nombre) => Motor.objetos.Single(o => o.name == nombre + "(Clone)");

    [Fact]
    public void Vuelo()
    {
        // The Animator sits on the drone's own GameObject, so anim.transform is the drone's
        // position.
        var anim = Program.Escena().GetComponent<Animator>();
        Hasta(1, KeyCode.RightArrow, KeyCode.UpArrow);
        Assert.Equal(new Vector3(1, 1, 0), anim.transform.position);
        Assert.Equal(1, anim.GetFloat("SpeedX"));
        Hasta(2, KeyCode.LeftArrow);
        Assert.Equal(-1, anim.GetFloat("SpeedX"));
    }

    [Fact]
    public void Pilas()
    {
        var dron = Program.Escena();
        Hasta(1);
        var pilas = Motor.objetos.Where(o => o.name == "Pila(Clone)").Select(o => o.transform);
        // The expected x values 20, 60 and 100 are PosPrimeraPila's x of 20 plus 0, 1 and 2 times
        // the offset of 40 set in Escena.
        Assert.Equal(new float[] { 20, 60, 100 }, pilas.Select(p => p.position.x));
        Assert.All(pilas, p => Assert.Same(dron.Mycanvas.transform, p.parent));
    }

    [Fact]
    public void Disparos()
    {
        var dron = Program.Escena();
        Hasta(1, KeyCode.RightArrow, KeyCode.Space, KeyCode.Z, KeyCode.X);
        Assert.Same(dron.padreestelas.transform, Clon("Estela").transform.parent);
        Assert.Equal(new Vector3(1, 0, 0), Clon("Libro").transform.position);
        Assert.Equal(new Vector3(1, 0, 0), Clon("LibroAm").transform.position);
    }

    [Fact]
    public void Eliminaciones()
    {
        Program.Escena();
        Hasta(1, KeyCode.Space, KeyCode.Z, KeyCode.X);
        Assert.Contains("Estela", Hasta(3));
        // Intersect keeps the order of Hasta's result and drops duplicates, so at time 4 the
        // Estela clone must be gone while Libro and LibroAm remain, in that order.
        Assert.Equal(new[] { "Libro", "LibroAm" }, Hasta(4).Intersect(new[] { "Estela", "Libro", "LibroAm" }));
        Assert.Empty(Hasta(5).Intersect(new[] { "Libro", "LibroAm" }));
        Assert.Contains("Texto1", Hasta(21));
        Assert.DoesNotContain("Texto1", Hasta(22));
        Assert.Contains("Texto2", Hasta(55));
        Assert.DoesNotContain("Texto2", Hasta(56));
    }

    [Fact]
    public void Historia()
    {
        Program.Escena();
        Hasta(6);
        Assert.Equal(new Vector3(15, 1, -1), Clon("Texto1").transform.position);
        Assert.DoesNotContain("Texto3", Hasta(55));
        Hasta(56);
        Assert.Equal(new Vector3(34, -0.15f, -1), Clon("Texto3").transform.position);
    }

    [Fact]
    public void Golpes()
    {
        Program.Escena();
        Hasta(3, KeyCode.RightArrow);
        Assert.DoesNotContain("Planta", Hasta(4, KeyCode.Z));
        Assert.Equal(new Vector3(3, 0, 0), Clon("PlantaVerde").transform.position);
        Hasta(10, KeyCode.LeftArrow);
        Assert.Contains("Planta2", Hasta(11, KeyCode.X));
        Hasta(14, KeyCode.RightArrow, KeyCode.UpArrow);
        Assert.Contains("BarrilTapado", Hasta(15, KeyCode.X));
        Hasta(21, KeyCode.DownArrow);
        Assert.Contains("TrabajadorCambiado", Hasta(22, KeyCode.Space));
    }
}
