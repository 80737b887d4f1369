// Plays the Unity engine's part for one level: the program's start.
// Usage: dotnet run -- <name of what the car runs into> [<click x> <click y>]
using System;
using System.Collections;

using UnityEngine;

public static class Host
{
    public static void Main(string[] args)
    {
        Screen.width = 1280;
        Screen.height = 720;
        // Scene names in build order; loadedLevel 1 is "level1", and LoadLevel by name looks its
        // index up here.
        Application.scenes = new string[] { "menus", "level1", "level2" };
        Application.loadedLevel = 1;
        Time.timeScale = 1;
        Time.time = 0;
        GUI.click = null;

        // The car carries both scripts, which share Kapa and Kapa2, laid inactive.
        GameObject kapa = new GameObject("Kapa");
        GameObject kapa2 = new GameObject("Kapa2");
        GameObject car = new GameObject("car");
        finish finish = car.AddComponent<finish>();
        gameover gameover = car.AddComponent<gameover>();
        finish.Kapa = gameover.Kapa = kapa;
        finish.Kapa2 = gameover.Kapa2 = kapa2;
        finish.Start();
        gameover.Start();
        Console.WriteLine("Kapa " + kapa.activeSelf + ", Kapa2 " + kapa2.activeSelf);

        // The first argument is required and becomes the name of the object the car touches.
        Collider coll = new Collider { gameObject = new GameObject(args[0]) };
        IEnumerator routine = finish.OnTriggerEnter(coll);
        // MoveNext runs finish's coroutine to its first yield; false means it has already ended.
        bool running = routine.MoveNext();
        gameover.OnTriggerEnter(coll);

        // Four frames of 0.5 s each: at timeScale 1 they print times 0, 0.5, 1 and 1.5.
        for (int frame = 0; frame < 4; frame++)
        {
            // A click needs both coordinates and lands only on the last frame, before either
            // script draws.
            if (frame == 3 && args.Length > 2)
            {
                GUI.click = (float.Parse(args[1]), float.Parse(args[2]));
            }
            // Each yield must be a WaitForSeconds; with timeScale 0, time stops and the wait never
            // ends.
            if (running && !((WaitForSeconds)routine.Current).keepWaiting)
            {
                running = routine.MoveNext();
            }
            finish.OnGUI();
            gameover.OnGUI();
            Console.WriteLine("time " + Time.time + ", timeScale " + Time.timeScale);
            Time.time += 0.5f * Time.timeScale;
        }

        Console.WriteLine("Kapa " + kapa.activeSelf + ", Kapa2 " + kapa2.activeSelf);
        Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
    }
}
