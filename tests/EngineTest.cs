using UnityEngine;
using Xunit;

// The stand-in engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no objects, no saved data, the clock at 0 and repeatable random numbers.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Random.InitState(1);
    }

    protected static void Run(float seconds)
    {
        for (float t = 0; t < seconds - 0.01f; t += 0.1f)
            Engine.Frame(0.1f);
    }

    /// <summary>
    /// What the action wrote to the console (Debug.Log, print).
    /// </summary>
    protected static string Log(System.Action action)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return log.ToString();
    }

    /// <summary>
    /// A collider with the tag that the scripts' contact handlers switch on.
    /// </summary>
    protected static Collider2D Tagged(string tag)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        return go.AddComponent<BoxCollider2D>();
    }

    /// <summary>
    /// Delivers a trigger contact as physics would.
    /// </summary>
    protected static void Enter(Component receiver, Collider2D other)
    {
        receiver.gameObject.SendMessage("OnTriggerEnter2D", other);
    }
}
