using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world and builds what its scene would hold, then runs frames.
/// </summary>
public abstract class SceneTest
{
    static float Placed;

    protected SceneTest() => SceneManager.LoadScene("Test");

    /// <summary>
    /// An object with a collider and the script, placed apart from the others; each GameObject field
    /// gets an object of the field's name, hidden unless named in shown, and each engine component
    /// field a component on an object of its own. Fields that hold scripts are left to the test.
    /// </summary>
    protected static T Build<T>(params string[] shown) where T : MonoBehaviour, new()
    {
        GameObject holder = new GameObject(typeof(T).Name);
        holder.SetActive(false);
        holder.transform.position = new Vector3(Placed += 100, 0, 0);
        holder.AddComponent<Collider>();
        T script = holder.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject wired = new GameObject(field.Name);
                wired.SetActive(shown.Contains(field.Name));
                field.SetValue(script, wired);
            }
            else if (field.FieldType.IsSubclassOf(typeof(Component)) && !field.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
            {
                MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType);
                field.SetValue(script, add.Invoke(new GameObject(field.Name), null));
            }
        }
        holder.SetActive(true);
        return script;
    }

    /// <summary>
    /// A tagged object with a collider, put where the script's object is; it touches from the next frame.
    /// </summary>
    protected static GameObject Touch(Component script, string tag)
    {
        GameObject other = new GameObject(tag) { tag = tag };
        other.AddComponent<Collider>();
        other.transform.position = script.transform.position;
        return other;
    }

    protected static void Leave(GameObject other) => other.transform.position = new Vector3(0, -1000, 0);

    protected static void Frames(int count = 1)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(0.02f);
        }
    }

    protected static void Wait(float seconds) => Engine.Run(seconds);

    /// <summary>
    /// The key goes down for one frame, then up for the next.
    /// </summary>
    protected static void Tap(KeyCode key)
    {
        Input.Press(key);
        Frames();
        Input.Release(key);
        Frames();
    }

    protected static string Log(Action run)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    protected static void Shown(bool expected, params GameObject[] objects) => Assert.All(objects, o => Assert.Equal(expected, o.activeSelf));
}
