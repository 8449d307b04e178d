// Runs the game as the Unity player would: loads the scene, calls Start, then takes each typed line
// as one click and prints the screen after it, until the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scene scene = new Scene();
        // The leaderboard server: the first argument, or the stand-in on this machine.
        scene.PostManager.ServerUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
        bool quit = false;
        Application.quitting += () => quit = true;
        scene.Start();
        Console.Write(scene.Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (!scene.Click(line))
                {
                    Console.WriteLine("unknown line \"" + line + "\": type a button's name, OnClick N, pick N X or type TEXT");
                    continue;
                }
            }
            catch (Exception e)
            {
                // Unity logs an exception in a click handler and the game goes on.
                Console.Error.WriteLine(e);
            }
            Console.WriteLine();
            Console.Write(scene.Screen());
        }
    }
}
