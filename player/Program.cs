// The player: does the host's part for the scripts in src/. It sets the data folder, lays out the
// Home (0) and Game (1) scenes (Scenes.cs), reads one command a line, hands it to the scene, runs
// the frames until the scene has settled and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The one argument is the data folder; by default Data beside the program.
    /// </summary>
    public static void Main(string[] args)
    {
        Console.InputEncoding = new UTF8Encoding(false);
        Console.OutputEncoding = new UTF8Encoding(false);
        Run(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Data"), Console.In, Console.Out);
    }

    /// <summary>
    /// One run of the player, as a new process would start: no script's instance is left from an
    /// earlier run. It ends at the end of input or when the application quits.
    /// </summary>
    public static void Run(string dataFolder, TextReader input, TextWriter output)
    {
        Application.dataPath = Path.GetFullPath(dataFolder);
        Directory.CreateDirectory(Application.streamingAssetsPath);
        DataBase.instance = null;
        ScenesManager.instance = null;
        Engine.Start(("Home", Scenes.Home), ("Game", Scenes.Game));

        for (string line = ""; line != null && !Engine.quitRequested; line = input.ReadLine())
        {
            if (line.Trim() != "")
            {
                Do(line.Trim(), output);
            }
            for (int frame = 0; Engine.RunFrame() && frame < 100; frame++)
            {
            }
            if (!Engine.quitRequested)
            {
                Print(output);
            }
        }
    }

    /// <summary>
    /// click NAME, type NAME TEXT, choose NAME INDEX, point NAME, leave NAME.
    /// </summary>
    private static void Do(string line, TextWriter output)
    {
        string[] words = line.Split(' ', 3);
        string name = words.Length > 1 ? words[1] : "";
        string text = words.Length > 2 ? words[2] : "";
        switch (words[0])
        {
            case "click":
                Use<Button>(name, output, button => button.onClick.Invoke());
                break;
            case "type":
                Use<InputField>(name, output, field => field.text = text);
                break;
            case "choose":
                Use<Dropdown>(name, output, dropdown => dropdown.value = int.Parse(text));
                break;
            case "point":
                Use<Pointer>(name, output, pointer => pointer.enter.Invoke());
                break;
            case "leave":
                Use<Pointer>(name, output, pointer => pointer.exit.Invoke());
                break;
            default:
                output.WriteLine("? " + line);
                break;
        }
    }

    /// <summary>
    /// Finds the active object by its name, or a button by the text of its label (child 0), and
    /// acts on it; an exception is logged, as the engine does.
    /// </summary>
    private static void Use<T>(string name, TextWriter output, Action<T> act) where T : Component
    {
        List<GameObject> objects = Engine.ActiveObjects();
        GameObject found = objects.Find(obj => obj.name == name && obj.GetComponent<T>() != null)
            ?? objects.Find(obj => obj.GetComponent<T>() != null && obj.transform.childCount > 0
                && obj.transform.GetChild(0).GetComponent<Text>()?.text == name);
        if (found == null)
        {
            output.WriteLine("? " + name);
            return;
        }
        try
        {
            act(found.GetComponent<T>());
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
        }
    }

    /// <summary>
    /// The scene's name, then each active button's name in brackets, each input and dropdown as
    /// name: content, and each text's content.
    /// </summary>
    private static void Print(TextWriter output)
    {
        output.WriteLine("== " + Engine.activeScene + " ==");
        foreach (GameObject obj in Engine.ActiveObjects())
        {
            if (obj.GetComponent<Button>() != null)
            {
                output.WriteLine("[" + obj.name + "]");
            }
            else if (obj.GetComponent<InputField>() is InputField field)
            {
                output.WriteLine(obj.name + ": " + field.text);
            }
            else if (obj.GetComponent<Dropdown>() is Dropdown dropdown)
            {
                output.WriteLine(obj.name + ": " + dropdown.captionText.text);
            }
            else if (obj.GetComponent<Text>() is Text text && text.text != "")
            {
                output.WriteLine(text.text);
            }
        }
    }
}

/// <summary>
/// What the pointer over a button and off it calls, as an event trigger in the scene would.
/// </summary>
public class Pointer : Component
{
    public UnityEvent enter { get; } = new UnityEvent();
    public UnityEvent exit { get; } = new UnityEvent();
}
