using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's objects and the managers' instances are static, so tests share them and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    // Creates the named object with its component once, as the example does, and sends it a callback
    // as the native SDKs' UnitySendMessage does.
    public static void Send<T>(string method, string payload) where T : MonoBehaviour, new()
    {
        var obj = GameObject.Find(typeof(T).Name);
        if (obj == null)
        {
            obj = new GameObject(typeof(T).Name);
            obj.AddComponent<T>();
        }
        obj.SendMessage(method, payload);
    }

    // What the stand-in wrote through Debug.Log while the action ran.
    public static string Logged(Action action)
    {
        var standardOutput = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(standardOutput);
        }
        return log.ToString();
    }
}
