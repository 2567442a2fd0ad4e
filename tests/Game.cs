using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the scenes that examples/Host builds and plays them with its typed lines.
/// </summary>
public static class Game
{
    static Game()
    {
        Scenes.Register();
    }

    // Clears the statics that one test's play could leave for the next, then loads the scene.
    public static void Load(string scene)
    {
        CameraController.moveRight = CameraController.moveLeft = CameraController.moveUp = CameraController.moveDown = false;
        MeasureTime.daysPassed = 0;
        PlayerHealth.asleep = PlayerHealth.spendBlocks = PlayerHealth.spentBlocks = false;
        GetFood.showText = false;
        FoodText.displayGood = true;
        FoodText.displayError = false;
        SceneManager.LoadScene(scene);
        Engine.Step(0);
    }

    public static void Play(string line)
    {
        Assert.True(Program.Play(line));
    }

    // Plays frame by frame until the clock reaches that hour.
    public static void PlayUntil(int hour, string timeOfDay)
    {
        for (int frame = 0; frame < 4000 && (MeasureTime.currTime != hour || MeasureTime.timeOfDay != timeOfDay); frame++)
        {
            Play("");
        }
        Assert.Equal(hour + ":00 " + timeOfDay, Object.FindObjectOfType<MeasureTime>().GetComponent<UnityEngine.UI.Text>().text);
    }

    public static Transform Find(string name)
    {
        return Array.Find(Object.FindObjectsOfType<Transform>(), transform => transform.name == name);
    }

    public static string Scene => SceneManager.GetActiveScene().name;
}
