// The engine's part for the game's two scenes: builds their objects, fills their serialized fields
// as the scene files would, then loads them (Awake, then Start). Missing art is a blank placeholder.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Managers.Audio;
using Mechanics;
using Mechanics.Inventory;
using Mechanics.Skilltree;
using Mechanics.Tilemap;
using Mechanics.Tiles;
using Mechanics.Tiles.LogicTiles;
using Mechanics.Tiles.LogicTiles.Crops;
using TMPro;
using UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The skill buttons, in the order of the unlock chain.</summary>
    public static readonly string[] SkillChain =
    {
        "WoodenWall", "Animals", "DuengerI", "WateringTower", "ImprovedHouse", "DuengerII", "AutoCollect",
        "Glasshouse", "Slavery"
    };

    /// <summary>The game scene's tiles by cell, and its crops by type name.</summary>
    public static readonly Dictionary<(int x, int y), ALogicTile> Tiles = new();

    public static readonly Dictionary<string, ACrop> Crops = new();

    /// <summary>Replaces the scene by "Main", the game, or else by the start scene.</summary>
    public static void Load(string name)
    {
        Engine.Clear();
        Tiles.Clear();
        Crops.Clear();
        Menu();
        if (name == "Main")
            MainScene();
        else
            Engine.Fill(Add<CreditsManager>("CreditsManager"), ("creditsPanel", UI("CreditsPanel", 200, 100, 400, 400)));
        Engine.Load();
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject UI(string name, float x, float y, float width, float height)
    {
        var go = new GameObject(name);
        Engine.PlaceUI(go, x, y, width, height);
        return go;
    }

    // "WoodenWall", "BTNGO" gives "_woodenWallBTNGO".
    static string Field(string name, string suffix) => "_" + char.ToLower(name[0]) + name[1..] + suffix;

    // Both scenes: the menu, the event system, the click logger and a mouse.
    static void Menu()
    {
        var canvas = UI("MenuCanvas", 0, 0, 800, 600);
        var start = UI("StartButton", 300, 250, 200, 50).AddComponent<Button>();
        var menu = UI("MenuButton", 700, 550, 100, 50).AddComponent<Button>();
        Engine.Fill(Add<MenuManager>("MenuManager"), ("_canvas", canvas), ("_startBTN", start), ("_menuBTN", menu));
        Add<EventSystem>("EventSystem");
        Add<TMPReycastLogger>("TMPReycastLogger");
        Mouse.current = new Mouse();
    }

    static void MainScene()
    {
        Add<UITileMenuManager>("UITileMenuManager");
        Add<SkillInventory>("SkillInventory");
        Add<GameInventory>("GameInventory");
        Engine.Fill(Add<InventoryManager>("InventoryManager"),
            new[] { "People", "Wheat", "Wood", "Animal", "Fruit", "Skillpoint" }
                .Select(n => (Field(n, "Text"), (object)Add<TMP_Text>(n + "Label"))).ToArray());
        Engine.Fill(Add<SkillTreeManager>("SkillTreeManager"), SkillChain.Select(n =>
        {
            var button = Add<Button>(n);
            button.interactable = false;
            return (Field(n, "BTNGO"), (object)button.gameObject);
        }).ToArray());
        Engine.Fill(Add<OverlayUIManager>("OverlayUIManager"), new[] { "Water", "Wheat", "Berry", "Wood", "Egg" }
            .Select(n => ("_prefab" + n, (object)new GameObject(n + "Icon"))).ToArray());
        Engine.Fill(Add<TileMapManager>("TileMapManager"), ("_tilemap", Add<Tilemap>("Tilemap")));
        Engine.Fill(Add<AudioManager>("AudioManager"), ("_sfxSource", Add<AudioSource>("SFX")));
        var player = Add<AudioPlayer>("AudioPlayer");
        foreach (var clip in typeof(AudioPlayer).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                     .Where(f => f.FieldType == typeof(AudioClip)))
            clip.SetValue(player, new AudioClip { name = clip.Name });

        Tiles[(0, 0)] = new DesertLogicTile(new Vector3Int(0, 0, 0));
        Tiles[(1, 0)] = new OasisLogicTile();
        ACrop[] crops = { new EggCrop(), new BeanCrop(), new FruitCrop() };
        for (var i = 0; i < crops.Length; i++)
        {
            var tile = new ACropLogicTile(new Vector3Int(i + 2, 0, 0));
            tile.CropSwap(crops[i]);
            Tiles[(i + 2, 0)] = tile;
            Crops[crops[i].GetType().Name] = crops[i];
        }
    }
}
