// The Unity player's part, on the engine stand-in in stubs/: saves the flags given as KEY=VALUE,
// loads the menu, then passes on each button press given as Script.method[:int argument] and runs
// 3 seconds of game time after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Player.scenes = new List<Action> { Scenes.MenuScene, Scenes.PistolScene };
var presses = new Dictionary<string, Action<int>>
{
    ["Menu.toLvl"] = n => Press<Menu>(menu => menu.toLvl(n)),
    ["Awal.toMenu"] = n => Press<Awal>(awal => awal.toMenu(n)),
    ["Awal.toLvl"] = n => Press<Awal>(awal => awal.toLvl(n)),
    ["GameManager.kokang"] = n => Press<GameManager>(game => game.kokang(), 0),
    ["GameManager.openFire"] = n => Press<GameManager>(game => game.openFire(), 1),
    ["GameManager.reload"] = n => Press<GameManager>(game => game.reload()),
    ["GameManager.nongolAds"] = n => Press<GameManager>(game => game.nongolAds()),
};
Menu shownMenu = null;

int flags = args.TakeWhile(arg => arg.Contains('=')).Count();
foreach (var flag in args.Take(flags).Select(arg => arg.Split('=')))
    PlayerPrefs.SetInt(flag[0], int.Parse(flag[1]));
SceneManager.LoadScene(0);
Run();
foreach (var arg in args.Skip(flags))
{
    var word = arg.Split(':');
    if (!presses.TryGetValue(word[0], out var press))
    {
        Console.WriteLine($"Unknown press, skipped: {arg}");
        continue;
    }
    Console.WriteLine($"> {arg}");
    press(word.Length > 1 ? int.Parse(word[1]) : 0);
    Run();
}

// Presses a button of the open scene's script; a pistol button (partPistol[button]) that the
// script made non-interactable takes no press, as in Unity.
void Press<T>(Action<T> press, int button = -1) where T : MonoBehaviour
{
    var script = GameObject.Find(typeof(T).Name)?.GetComponent<T>();
    var game = script as GameManager;
    if (script == null)
        Console.WriteLine($"No {typeof(T).Name} in the open scene");
    else if (button >= 0 && !On(button))
        Console.WriteLine("The button is not interactable");
    else
        press(script);
    if (game != null)
        Console.WriteLine($"Cock button {(On(0) ? "on" : "off")}, fire button {(On(1) ? "on" : "off")}; rounds: {game.fire}");

    bool On(int part) => game.partPistol[part].GetComponent<Button>().interactable;
}

// Runs 3 seconds of game time and tells which toys a newly opened menu tinted.
void Run()
{
    Player.Run(3f);
    var menu = GameObject.Find("Menu")?.GetComponent<Menu>();
    if (menu == null || menu == shownMenu)
        return;
    shownMenu = menu;
    var tinted = Enumerable.Range(1, 128).Where(n => !menu.unlockMainan[n - 1].GetComponent<Image>().color.Equals(Scenes.dim));
    Console.WriteLine("Menu open; tinted toys: " + string.Join(" ", tinted.Select(n => "M" + n)));
}
