// Stand-in for the Unity engine: the members that the scripts call, a scene and its frame loop, Motor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal float muerte = float.MaxValue;

        /// <summary>
        /// The rotation argument is ignored, unlike Unity, which applies it to the clone; each
        /// clone is also printed and added to Motor.objetos.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var fuente = original as GameObject ?? (original as Component).gameObject;
            var copia = new GameObject(fuente.name + "(Clone)") { tag = fuente.tag };
            copia.transform.position = position;
            foreach (var componente in fuente.componentes.Skip(1))
            {
                copia.componentes.Add((Component)componente.MemberwiseClone());
                copia.componentes.Last().gameObject = copia;
            }
            Motor.objetos.Add(copia);
            Console.WriteLine($"{Time.time}s + {copia.name} at {position}");
            return original is GameObject ? copia as T : copia.componentes[fuente.componentes.IndexOf(original as Component)] as T;
        }

        /// <summary>
        /// Destroying a Component only marks that component, which Motor never checks, so it stays,
        /// while Unity removes it.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => obj.muerte = Math.Min(obj.muerte, Time.time + t);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> componentes = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => typeof(Component).IsAssignableFrom(typeof(T))
            ? componentes.OfType<T>().FirstOrDefault() : throw new ArgumentException(typeof(T).Name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;

        public void SetParent(Transform parent) => this.parent = parent;
        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }

    public class RectTransform : Transform { }
    public class Canvas : Component { }
    public class AnimationClip : Object { }

    public class Animator : Component
    {
        Dictionary<string, float> valores;
        public void SetFloat(string nombre, float valor) => (valores ??= new())[nombre] = valor;
        public float GetFloat(string nombre) => valores?.GetValueOrDefault(nombre) ?? 0;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Every yielded value must be a WaitForSeconds or the cast in Seguir throws; Unity also
        /// accepts null and other yield instructions.
        /// </summary>
        public void StartCoroutine(IEnumerator rutina) => Motor.Seguir(this, rutina);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion { public static Quaternion identity; }
    public class Collision2D { public GameObject gameObject; }

    public class WaitForSeconds
    {
        internal float segundos;
        public WaitForSeconds(float segundos) => this.segundos = segundos;
    }

    public enum KeyCode { Space, X, Z, LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        public static HashSet<KeyCode> teclas = new();

        /// <summary>
        /// True for as long as the key is in teclas, not only in the frame it went down as in
        /// Unity; GetAxis likewise jumps straight to -1, 0 or 1 without Unity's smoothing.
        /// </summary>
        public static bool GetKeyDown(KeyCode tecla) => teclas.Contains(tecla);
        public static float GetAxis(string eje) => eje == "Horizontal" ? Eje(KeyCode.RightArrow, KeyCode.LeftArrow) : Eje(KeyCode.UpArrow, KeyCode.DownArrow);
        static float Eje(KeyCode mas, KeyCode menos) => (GetKeyDown(mas) ? 1 : 0) - (GetKeyDown(menos) ? 1 : 0);
    }

    public static class Time { public static float time, deltaTime; }

    public static class Motor
    {
        public static List<GameObject> objetos = new();
        static HashSet<MonoBehaviour> iniciados = new();
        static HashSet<(GameObject, GameObject)> tocando = new();
        static List<(MonoBehaviour, IEnumerator, float)> rutinas = new();

        internal static void Seguir(MonoBehaviour dueno, IEnumerator rutina)
        {
            if (rutina.MoveNext())
            {
                rutinas.Add((dueno, rutina, Time.time + ((WaitForSeconds)rutina.Current).segundos));
            }
        }

        static void Llamar(GameObject objeto, string metodo, params object[] argumentos)
        {
            foreach (var script in objeto.componentes.OfType<MonoBehaviour>())
            {
                if (metodo != "Start" || iniciados.Add(script))
                {
                    script.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, argumentos);
                }
            }
        }

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            foreach (var objeto in objetos.ToList())
            {
                Llamar(objeto, "Start");
                Llamar(objeto, "Update");
            }
            var escena = objetos.ToList();
            var ahora = new HashSet<(GameObject, GameObject)>();
            foreach (var a in escena)
            {
                foreach (var b in escena)
                {
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    if (a != b && Math.Abs(pa.x - pb.x) < 0.5f && Math.Abs(pa.y - pb.y) < 0.5f && ahora.Add((a, b)) && !tocando.Contains((a, b)))
                    {
                        Llamar(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                    }
                }
            }
            tocando = ahora;
            foreach (var rutina in rutinas.Where(r => r.Item3 <= Time.time).ToList())
            {
                rutinas.Remove(rutina);
                if (objetos.Contains(rutina.Item1.gameObject))
                {
                    Seguir(rutina.Item1, rutina.Item2);
                }
            }
            foreach (var objeto in objetos.Where(o => o.muerte <= Time.time).ToList())
            {
                objetos.Remove(objeto);
                Console.WriteLine($"{Time.time}s - {objeto.name}");
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { }
}
