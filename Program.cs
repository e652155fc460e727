/*
 * Reads console lines, turns each into frames of held keys or a click, and after each line prints
 * every object's position plus its slider, alpha or text. Build resets the shared static object
 * list, coroutine list and clock, wires each script to the components it writes to, then sends
 * Start once. Frame moves the last key set into Input.before before storing the new one, so key-up
 * checks compare consecutive frames; it then advances the clock, sends Update and resumes due
 * coroutines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: builds the scene the scripts expect, then runs Start, each frame's
/// Update, the coroutines and the clicks.
/// </summary>
public static class Program
{
    const string Usage = "Type N KEY KEY ... to hold those keys for N frames of 1/60 s (_ for a space: 60 d left_shift), or click NAME (Mayor, Villager, Sword).";

    public static void Main()
    {
        // Invariant culture makes the F2 slider values print with a dot whatever the machine's
        // locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Build();
        Console.WriteLine(Usage);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Play(line);
            foreach (var o in GameObject.all)
                Console.WriteLine(o.name + " " + o.transform.position + string.Concat(o.components.Select(c => c switch
                {
                    Slider s => $" slider {s.value:F2}/{s.maxValue}",
                    CanvasGroup g => $" alpha {g.alpha}",
                    Text t => $" text \"{t.text}\"",
                    _ => ""
                })));
        }
    }

    public static void Build()
    {
        GameObject.all.Clear();
        MonoBehaviour.waiting.Clear();
        Time.time = 0;
        Time.deltaTime = 1 / 60f;

        var move = new GameObject("Linkun").AddComponent<BasicMove>();
        new GameObject("Sword").AddComponent<PickObject>().transform.position = new Vector3(4, 0, -20);
        var mayor = new GameObject("Mayor").AddComponent<PnjWord1>();
        new GameObject("Villager").AddComponent<PnjWord>();

        mayor.text = new GameObject("TextBox").AddComponent<TextScipt>();
        mayor.text.text = mayor.text.gameObject.AddComponent<Text>();
        mayor.text.CanvasGroup = mayor.text.gameObject.AddComponent<CanvasGroup>();

        move.Stamina = new GameObject("StaminaBar").AddComponent<StaminaBar>();
        move.Stamina.slider = move.Stamina.gameObject.AddComponent<Slider>();
        move.Stamina.Canvasgroup = move.Stamina.gameObject.AddComponent<CanvasGroup>();
        move.Stamina.Stamina = 100;

        var health = new GameObject("HealthBar").AddComponent<HealthBar>();
        health.slider = health.gameObject.AddComponent<Slider>();
        health.Health = 100;
        health.SetMaxHealth();

        var help = new GameObject("HelpMenu").AddComponent<HelpMenu>();
        help.CanvasGroup = help.gameObject.AddComponent<CanvasGroup>();

        // Start goes out only after every reference above is wired and the starting values are
        // set.
        Send("Start");
    }

    public static void Frame(params string[] keys)
    {
        Input.before = Input.held;
        Input.held = new HashSet<string>(keys);
        Time.time += Time.deltaTime;
        Send("Update");
        MonoBehaviour.ResumeDue();
    }

    public static void Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click")
        {
            var clicked = GameObject.Find(words[1]);
            if (clicked == null)
                Console.WriteLine("Nothing named " + words[1]);
            else
                clicked.SendMessage("OnMouseDown");
        }
        else if (words.Length > 0 && int.TryParse(words[0], out var frames) && frames >= 0)
        {
            var keys = words.Skip(1).Select(k => k.Replace('_', ' ')).ToArray();
            for (var i = 0; i < frames; i++)
                Frame(keys);
            Frame();
        }
        else
            Console.WriteLine(Usage);
    }

    static void Send(string methodName)
    {
        // Objects get the message in creation order, and each object's components in the order
        // they were added.
        foreach (var o in GameObject.all)
            o.SendMessage(methodName);
    }
}
