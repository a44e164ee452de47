// The start: plays the Unity engine's part for the game's scripts. Each line read from standard
// input is one thing a player does (see README); the stand-in prints what a player would see change.
using System;
using System.Linq;
using UnityEngine;

Scenes.Load("Start");
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
    try
    {
        Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }
    catch (Exception e)
    {
        Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
    }

    if (Engine.RequestedScene != null)
        Scenes.Load(Engine.RequestedScene);
}

static void Do(string[] words)
{
    if (words.Length == 0)
        return;
    if (words[0] == "click")
        Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
    else if (words[0] == "tile")
        Call(Scenes.Tiles[(int.Parse(words[1]), int.Parse(words[2]))], words[3], words[4..]);
    else
    {
        var name = words[0].Split('.');
        Call((object)Engine.Find(name[0]) ?? Scenes.Crops[name[0]], name[1], words[1..]);
    }
}

// A button press: the public method with that many arguments, its result shown; else a property,
// set to the argument or shown.
static void Call(object target, string member, string[] args)
{
    var method = target.GetType().GetMethods()
        .FirstOrDefault(m => m.Name == member && m.GetParameters().Length == args.Length);
    if (method != null)
    {
        var result = method.Invoke(target,
            method.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray());
        if (method.ReturnType != typeof(void))
            Console.WriteLine($"{member}: {result}");
        return;
    }

    var property = target.GetType().GetProperty(member) ?? throw new ArgumentException("No member " + member);
    if (args.Length == 0)
        Console.WriteLine($"{member}: {property.GetValue(target)}");
    else
        property.SetValue(target, Parse(args[0], property.PropertyType));
}

// A bool or number, an enum's member name, or a cell as "x,y,z".
static object Parse(string text, Type type)
{
    if (type.IsEnum)
        return Enum.Parse(type, text);
    if (type != typeof(Vector3Int))
        return Convert.ChangeType(text, type);
    var cell = text.Split(',').Select(int.Parse).ToArray();
    return new Vector3Int(cell[0], cell[1], cell[2]);
}
