using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Counts the builds of scene 1 since Open returned; the wrapper in Open's Build Settings
    /// raises it.
    /// </summary>
    int pistolLoads;

    // Loads a scene of the example's Build Settings (0 menu, 1 pistol), runs its Start and returns
    // its script.
    T Open<T>(int scene) where T : MonoBehaviour
    {
        Player.scenes = new List<Action> { Scenes.MenuScene, () => { pistolLoads++; Scenes.PistolScene(); } };
        SceneManager.LoadScene(scene);
        // 0.05 s is three frames at 60 per second: the load happens at the end of the first frame
        // and Start runs on the second.
        Player.Run(0.05f);
        // Resetting after the opening load leaves only the loads that the test's own presses
        // cause.
        pistolLoads = 0;
        return GameObject.Find(typeof(T).Name).GetComponent<T>();
    }

    /// <summary>
    /// Slots are zero-based, so slot 0 holds the toy whose flag key is M1.
    /// </summary>
    static Color Toy(Menu menu, int slot) => menu.unlockMainan[slot].GetComponent<Image>().color;

    static Button Part(GameManager game, int part) => game.partPistol[part].GetComponent<Button>();

    [Fact]
    public void Menu_tints_toys_whose_flag_is_1()
    {
        PlayerPrefs.SetInt("M1", 1);
        PlayerPrefs.SetInt("M128", 1);
        var menu = Open<Menu>(0);
        // Color is a struct compared field by field, so the tint must be exactly 255 on each
        // channel with alpha 1.
        Assert.Equal(new Color(255, 255, 255), Toy(menu, 0));
        Assert.Equal(new Color(255, 255, 255), Toy(menu, 127));
    }

    [Fact]
    public void Menu_leaves_toys_whose_flag_is_not_1()
    {
        PlayerPrefs.SetInt("M2", 2);
        var menu = Open<Menu>(0);
        Assert.Equal(Scenes.dim, Toy(menu, 1));
        Assert.Equal(Scenes.dim, Toy(menu, 2)); // M3 is never saved
    }

    [Fact]
    public void Level_button_loads_its_scene()
    {
        Open<Menu>(0).toLvl(1);
        // 0.02 s rounds to one frame, and a pending load takes effect at the end of it.
        Player.Run(0.02f);
        Assert.Equal(1, pistolLoads);
        Assert.NotNull(GameObject.Find("GameManager"));
    }

    [Fact]
    public void Index_not_in_build_settings_keeps_the_open_scene()
    {
        var menu = Open<Menu>(0);
        menu.toLvl(5);
        Player.Run(0.02f);
        // LoadScene refuses index 5 without setting a pending load, so the same Menu object is
        // still found.
        Assert.Same(menu.gameObject, GameObject.Find("Menu"));
    }

    // The transition loads its scene once, after its wait and not before.
    void AssertLoadsOnceAfter(float wait)
    {
        // For 1.8 s this runs 107 frames, one short of the 108 that 1.8 s spans; the next single
        // frame reaches it, and 3 s more shows there is no second load.
        Player.Run(wait - 0.01f);
        Assert.Equal(0, pistolLoads);
        Player.Run(0.02f);
        Assert.Equal(1, pistolLoads);
        Player.Run(3f);
        Assert.Equal(1, pistolLoads);
    }

    [Fact]
    public void ToMenu_plays_the_popup_then_Menu_0_and_loads_after_1_8_s()
    {
        var awal = Open<Awal>(0);
        awal.toMenu(1);
        Assert.Equal("PopupLevel 0", awal.play.state);
        AssertLoadsOnceAfter(1.8f);
        Assert.Equal("Menu 0", awal.play.state);
    }

    [Fact]
    public void ToLvl_plays_Menu_0_and_loads_after_1_s()
    {
        var awal = Open<Awal>(0);
        awal.toLvl(1);
        Assert.Equal("Menu 0", awal.play.state);
        AssertLoadsOnceAfter(1f);
    }

    [Fact]
    public void Pistol_cocks_fires_and_reloads()
    {
        var game = Open<GameManager>(1);
        game.kokang();
        Assert.Equal(("Kokang", 15, false), (game.Pistol.state, game.fire, Part(game, 0).interactable));
        game.openFire();
        Assert.Equal(("Fire", 14, false), (game.Pistol.state, game.fire, Part(game, 1).interactable));
        game.reload();
        Assert.Equal(("Reload", 15, true), (game.Pistol.state, game.fire, Part(game, 0).interactable));
    }

    [Fact]
    public void Fire_button_is_back_after_0_18_s_and_not_before()
    {
        var game = Open<GameManager>(1);
        game.kokang();
        game.openFire();
        // 0.17 s is 10 frames, and 0.19 s in all is 11: the first frame at least 0.18 s on.
        Player.Run(0.17f);
        Assert.False(Part(game, 1).interactable);
        Player.Run(0.02f);
        Assert.True(Part(game, 1).interactable);
    }

    [Fact]
    public void Firing_uncocked_or_past_the_fifteenth_shot_plays_Kosong()
    {
        var game = Open<GameManager>(1);
        game.openFire();
        Assert.Equal(("Kosong", 0), (game.Pistol.state, game.fire));
        game.kokang();
        for (int shot = 1; shot <= 15; shot++)
            game.openFire();
        // After 15 shots the count is 0 but the pistol stays cocked; only the sixteenth press
        // plays Kosong and uncocks it.
        Assert.Equal(("Fire", 0, true), (game.Pistol.state, game.fire, game.terKokang));
        game.openFire();
        Assert.Equal(("Kosong", 0, false), (game.Pistol.state, game.fire, game.terKokang));
    }

    [Fact]
    public void Advert_shows_on_every_second_press()
    {
        var game = Open<GameManager>(1);
        // Advertisement.shown is static and keeps counts from earlier tests, so this test measures
        // from a baseline.
        int before = Advertisement.shown;
        var shown = new List<int>();
        for (int press = 0; press < 4; press++)
        {
            game.nongolAds();
            shown.Add(Advertisement.shown - before);
        }
        Assert.Equal(new[] { 0, 1, 1, 2 }, shown);
    }
}
