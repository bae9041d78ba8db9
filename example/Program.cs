using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game as Unity's player would: loads "Menu", then runs a command a line from standard
/// input ("wait N", "key K", "touch X Y") and prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Application.platform = args.Contains("--android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
        Scenes.Load("Menu");
        Console.Write(Scenes.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string answer = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            if (Application.QuitRequested)
            {
                Console.WriteLine("quit");
                return;
            }
            Console.Write(answer ?? Scenes.Screen());
        }
    }

    /// <summary>Runs one command, or answers why it does not read and runs nothing.</summary>
    static string Run(string[] words)
    {
        switch (words.FirstOrDefault())
        {
            case "wait" when words.Length == 2:
                if (!int.TryParse(words[1], out int frames))
                {
                    return "not a number: " + words[1] + "\n";
                }
                Scenes.Wait(frames);
                return null;
            case "key" when words.Length == 2:
                Scenes.Key(words[1]);
                return null;
            case "touch" when words.Length == 3:
                var pixel = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : float.NaN).ToArray();
                if (pixel.Any(float.IsNaN))
                {
                    return "not a number: " + string.Join(" ", words.Skip(1)) + "\n";
                }
                Scenes.Touch(pixel[0], pixel[1]);
                return null;
            default:
                return "unknown command: " + string.Join(" ", words) + "\n";
        }
    }
}
