using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the game as its host would: serves the game data on loopback, loads "Loading", then runs
/// one typed line per frame: "Type.Method args" clicks a button, "key Escape" presses a key,
/// "wait SECONDS" lets time pass.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string data = File.ReadAllText(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "gamedata.json"));
        ServiceCalling.ServiceUrl = GameDataService.Start(AdsScript.CurrentGamePackageName, data);
        Scenes.Register();
        Engine.Load("Loading");
        Engine.Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            Engine.Frame();
        }
    }

    static void Run(string[] words)
    {
        try
        {
            if (words.Length == 0)
            {
                return;
            }
            if (words[0] == "key")
            {
                Engine.key = Enum.Parse<KeyCode>(words[1]);
            }
            else if (words[0] == "wait")
            {
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else
            {
                Click(words);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Cannot run this line: " + e.Message);
        }
    }

    /// <summary>
    /// Calls a public method as a button does: on the component of that type in the scene, or a
    /// static one (of the game or of the engine, such as PlayerPrefs.SetInt), with the words
    /// converted to the parameter types.
    /// </summary>
    static void Click(string[] words)
    {
        int dot = words[0].LastIndexOf('.');
        string typeName = words[0].Substring(0, Math.Max(dot, 0));
        Type type = typeof(AdsScript).Assembly.GetType(typeName) ?? typeof(Engine).Assembly.GetType("UnityEngine." + typeName);
        MethodInfo method = type == null ? null : type.GetMethods().FirstOrDefault(m =>
            m.Name == words[0].Substring(dot + 1) && m.GetParameters().Length == words.Length - 1);
        if (method == null)
        {
            Console.WriteLine("No such method: " + words[0] + " with " + (words.Length - 1) + " arguments");
            return;
        }
        object target = method.IsStatic ? null : Engine.Find(type);
        if (!method.IsStatic && target == null)
        {
            Console.WriteLine("No " + type.Name + " in the scene " + Engine.scene);
            return;
        }
        object[] args = method.GetParameters()
            .Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        Engine.Invoke(method, target, args);
    }
}
