using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes by build index, built as plain objects in place of the scene files: no art.
/// </summary>
public static class Scenes
{
    // The colour the toy pictures have in the editor, until the menu tints them.
    public static readonly Color dim = new Color(0.3f, 0.3f, 0.3f);

    // Scene 0: the menu with its 128 toy pictures, and the transition with its Animator.
    public static void MenuScene()
    {
        var menu = new GameObject("Menu").AddComponent<Menu>();
        menu.unlockMainan = new GameObject[128];
        for (int i = 0; i < 128; i++)
        {
            menu.unlockMainan[i] = new GameObject("Mainan " + (i + 1));
            menu.unlockMainan[i].AddComponent<Image>().color = dim;
        }
        var awal = new GameObject("Awal");
        awal.AddComponent<Awal>().play = awal.AddComponent<Animator>();
    }

    // Scene 1: the pistol toy with its cock and fire buttons, and the advert manager.
    public static void PistolScene()
    {
        var game = new GameObject("GameManager").AddComponent<GameManager>();
        game.Pistol = new GameObject("Pistol").AddComponent<Animator>();
        game.partPistol = new[] { new GameObject("Kokang"), new GameObject("Fire") };
        foreach (var button in game.partPistol)
            button.AddComponent<Button>();
        new GameObject("AdsManager").AddComponent<UnityAds>();
    }
}
