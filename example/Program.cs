// Does Unity's part for the Play scene, from one command a line on standard input.
using System;
using System.Globalization;
using System.Reflection;
using Fungus;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    const int ItemLayer = 8;
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly Controller player;
    readonly Animator animator;
    readonly Flowchart flowchart;
    readonly InputField inputField = new GameObject().AddComponent<InputField>();

    public Program()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        // Stub state is static, so each new Program empties the collider list and the loaded
        // scene, and names the item layer before building the player.
        Collider2D.all.Clear();
        SceneManager.loaded = "";
        // Naming layer 8 "Item" makes a mask built from "Item" equal 1 << 8 = 256, and objects
        // made by the item command fall inside it.
        LayerMask.names[ItemLayer] = "Item";
        var body = new GameObject();
        player = body.AddComponent<Controller>();
        Set("animator", animator = body.AddComponent<Animator>());
        Set("flowchart", flowchart = body.AddComponent<Flowchart>());
        Set("inputField", inputField);
    }

    /// <summary>
    /// Set and Call reach Controller's non-public instance members by name, so a misspelt name
    /// makes GetField or GetMethod return null and the call throw.
    /// </summary>
    void Set(string name, object value) => typeof(Controller).GetField(name, Private).SetValue(player, value);
    void Call(string name) => typeof(Controller).GetMethod(name, Private).Invoke(player, null);

    /// <summary>
    /// For example, -0.004 rounds to -0, which the addition turns into 0 and prints as "0", while
    /// 0.499 prints as "0.5".
    /// </summary>
    static string Format(float value) => (MathF.Round(value, 2) + 0f).ToString("0.##"); // + 0f: no "-0"

    public string Run(string line)
    {
        string[] words = line.Split(' ');
        switch (words[0])
        {
            case "item":
                new GameObject { tag = words[1], layer = ItemLayer }.AddComponent<Collider2D>()
                    .transform.position = new(float.Parse(words[2]), float.Parse(words[3]));
                break;
            case "answer":
                // Skips the six letters of "answer" and trims the space, so a bare "answer" gives
                // an empty text.
                inputField.text = line[6..].Trim();
                player.GetInputName();
                break;
            case "start": new GameObject().AddComponent<startbutton>().StartGame(); break;
            case "title": new GameObject().AddComponent<titlebutton>().StartGame(); break;
            default:
                // Movement commands: the leading words are arrow names and the last is a count of
                // FixedUpdate steps, so "right up 25" holds RightArrow and UpArrow for one Update
                // and 25 steps, while "click" holds nothing and takes one step.
                Input.mouseDown = line == "click";
                foreach (string key in words[..^1]) Input.held.Add(Enum.Parse<KeyCode>(key + "Arrow", true));
                Call("Update");
                Input.mouseDown = false;
                for (int i = line == "click" ? 1 : int.Parse(words[^1]); i > 0; i--) Call("FixedUpdate");
                Input.held.Clear();
                break;
        }
        Vector2 at = player.transform.position;
        return $"at={Format(at.x)},{Format(at.y)} animator={Format(animator.GetFloat("x"))},{Format(animator.GetFloat("y"))}"
            + $" clear={player.isClear} field={inputField.gameObject.activeSelf} scene={SceneManager.loaded}"
            + $" messages={string.Join(",", flowchart.messages)}";
    }

    static void Main()
    {
        var game = new Program();
        // Blank lines are skipped because Split would give one empty word, and int.Parse of it
        // would throw.
        for (string line; (line = Console.ReadLine()) != null;)
            if (line != "") Console.WriteLine(game.Run(line));
    }
}
