using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays MainScene through the example host; the engine is process-wide, so the game's statics start over.</summary>
public abstract class SceneTest
{
    protected readonly Host host = new Host();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        GameManager.failCounter = 1;
        GameManager.tutorialSeen = false;
        Time.timeScale = 1;
    }

    protected GameManager GM => host.Scene.GM;
    protected Transform Character => GM.Character[0].transform;
    protected Animator Anim => GM.Character[0].GetComponent<Animator>();

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
            host.Run(line);
    }

    /// <summary>Level N from saved progress, past its instructions.</summary>
    protected void Play(int level)
    {
        GameManager.tutorialSeen = true;
        Run("prefs Quest " + (level - 1), "load MainScene", "wait " + (level == 3 ? 10.1 : 2.1), "click startOk");
    }

    protected bool Marker(int child = 1) => GM.levels[GM.Level - 1].transform.GetChild(0).GetChild(child).gameObject.activeSelf;

    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.05f, expected + " != " + actual);
}
