using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's scene as the host does; saves go to a temporary folder.</summary>
public static class Game
{
    static Game()
    {
        SceneManager.sceneLoaded += GameScene.Build;
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "gamestudio-tests-" + Environment.ProcessId);
    }

    public static mainScript Main => Get<mainScript>();

    /// <summary>A new scene; a LoadGame flag left by an earlier test's move is cleared first.</summary>
    public static void Load(string scene = "scene001")
    {
        PlayerPrefs.SetInt("LoadGame", -1);
        SceneManager.LoadScene(scene);
        Engine.EndFrame();
    }

    /// <summary>A new scene whose game starts at the given date.</summary>
    public static void StartAt(int jahr, int monat)
    {
        Load();
        Main.jahr = jahr;
        Main.monat = monat;
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Engine.RunFrame();
    }

    public static void Until(int jahr, int monat)
    {
        while (Main.jahr < jahr || Main.jahr == jahr && Main.monat < monat)
            Engine.RunFrame();
    }

    public static T Get<T>(string obj = "Main") => GameObject.Find(obj).GetComponent<T>();

    public static T Spawn<T>(string name, string tag) where T : Component
    {
        GameObject go = new GameObject(name) { tag = tag };
        return go.AddComponent<T>();
    }
}
