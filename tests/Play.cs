/*
 * Resets the engine state that outlives a scene, builds the named scene and runs one frame, so
 * each test starts alike. Scene names are recorded in the order they are built, which lets tests
 * check the path taken through loading scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene as the example does, with the engine's state as on a fresh start.
static class Play
{
    /// <summary>
    /// Filled through Host.SceneBuilt as scenes are built, and cleared by each Start.
    /// </summary>
    public static readonly List<string> loaded = new List<string>();

    public static void Start(string scene)
    {
        // Input, platform, opened links, time scale and the game-over flag are all static, so
        // without this reset one test's leftovers would reach the next.
        System.Array.Clear(Input.mouseHeld);
        Input.keysHeld.Clear();
        Input.touches = new Touch[0];
        Input.acceleration = new Vector3(0, 0, 0);
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.openedURLs.Clear();
        Time.timeScale = 1;
        LevelManager.gameEnded = false;
        loaded.Clear();
        Host.SceneBuilt = loaded.Add;
        Host.Build(scene);
        // One frame runs before any test code, so the scene's startup has happened by the time a
        // test first looks.
        Host.Step();
    }

    public static T Get<T>(string name) where T : Component => Host.Find(name).GetComponent<T>();
}
