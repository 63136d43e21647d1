using System;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: loads build index 0, then runs one typed command a line until the
/// input ends or the game quits. The log prints as it comes.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Host.Logged += Console.WriteLine;
        Scenes.Register();
        Host.Load(0);
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string output = Commands.Run(line);
            if (output.Length > 0) Console.WriteLine(output);
        }
    }
}
