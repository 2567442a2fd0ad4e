using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the game from standard input. A line names the keys held together (by KeyCode name) and
/// may end with a number of frames, 1 when absent; after each line the screen is printed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Engine.Step(0);
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Play(line))
            {
                Show();
            }
        }
    }

    // Holds the line's keys for its frames, at 60 frames a second, then lets them go.
    public static bool Play(string line)
    {
        var words = new List<string>(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        int frames = 1;
        if (words.Count > 0 && int.TryParse(words[words.Count - 1], out int count))
        {
            frames = count;
            words.RemoveAt(words.Count - 1);
        }
        var keys = new KeyCode[words.Count];
        for (int i = 0; i < words.Count; i++)
        {
            if (!Enum.IsDefined(typeof(KeyCode), words[i]))
            {
                Console.WriteLine("No such key: " + words[i]);
                return false;
            }
            keys[i] = Enum.Parse<KeyCode>(words[i]);
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Step(1f / 60, keys);
        }
        Input.ResetInputAxes();
        return true;
    }

    private static void Show()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        foreach (Transform transform in Object.FindObjectsOfType<Transform>())
        {
            Console.WriteLine($"{transform.name} ({transform.position.x:0.00}, {transform.position.y:0.00})");
        }
        foreach (Canvas canvas in Object.FindObjectsOfType<Canvas>())
        {
            if (canvas.enabled)
            {
                Console.WriteLine("canvas " + canvas.name);
            }
        }
        foreach (Text text in Object.FindObjectsOfType<Text>())
        {
            if (text.enabled)
            {
                Console.WriteLine($"text {text.name}: {text.text}");
            }
        }
        foreach (Slider slider in Object.FindObjectsOfType<Slider>())
        {
            Console.WriteLine($"bar {slider.name}: {slider.value}");
        }
        foreach ((Rect position, string text) in GUI.boxes)
        {
            Console.WriteLine($"box ({position.x:0}, {position.y:0}): {text}");
        }
    }
}
