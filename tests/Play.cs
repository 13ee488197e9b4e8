using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh install of the game in the example's host: no saved preferences, the game's static
/// fields at their defaults, the given preferences saved, then the scene loaded.
/// </summary>
public static class Play
{
    public static Host Launch(params (string key, int value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach (Type t in typeof(JudejimasMobile).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        Time.timeScale = 1f;
        Engine.Errors.Clear();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        return new Host(TextWriter.Null);
    }

    /// <summary>Past the title, which hands control over at 8 s and turns itself off at 8.5 s.</summary>
    public static Host Started(params (string key, int value)[] prefs)
    {
        Host host = Launch(prefs);
        host.Wait(8.6f);
        return host;
    }

    public static GameObject Obj(string name) => Engine.FindInScene(name);

    public static T Part<T>(string name) => Obj(name).GetComponent<T>();

    public static Vector3 At(string name) => Obj(name).transform.position;

    public static bool OnBoardTile(Vector3 p) =>
        p.x == MathF.Round(p.x) && p.z == MathF.Round(p.z) && p.x >= -2 && p.x <= 2 && p.z >= -2 && p.z <= 2;
}
