/*
 * Drives the example's scenes through the game's managers and checks what players would see
 * change: shown objects, requested scenes, skill buttons and points, inventory labels, crop
 * growth, tile durability, overlay icons, sounds and click logging. Each test first calls
 * Scenes.Load, which empties the engine's one scene and the static tile and crop tables, then runs
 * Awake and Start so every singleton's Instance points at fresh objects. Get and Object look
 * things up through Engine.Find by type name and object name. Printed collects, as lines, what the
 * stubs write to the console during one action.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Mechanics.Inventory;
using Mechanics.Skilltree;
using Mechanics.Tilemap.NonCollectables;
using Mechanics.Tiles;
using Mechanics.Tiles.LogicTiles.Crops;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;

// The managers are singletons and the engine's scene is one: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of ../shared/JOBS.md, on the example's scenes, then the rules they rest on.</summary>
public class GameTests
{
    /// <summary>
    /// Takes the first component whose type name is T's, also matching the object name when one is
    /// given. If nothing matches, the cast of null gives null.
    /// </summary>
    static T Get<T>(string name = null) where T : Component => (T)Engine.Find(typeof(T).Name, name);

    /// <summary>
    /// Every GameObject gets a Transform carrying its own name, so finding that Transform finds the
    /// object. An object no longer in the scene gives null through the ?. operator.
    /// </summary>
    static GameObject Object(string name) => Get<Transform>(name)?.gameObject;

    static bool Shown(string name) => Object(name).activeSelf;

    /// <summary>
    /// Points the console at a fresh writer before the action and leaves it there. The captured
    /// text is split on the platform newline with empty lines dropped, so an action that prints
    /// nothing gives an empty array.
    /// </summary>
    static string[] Printed(Action act)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        act();
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void J1_GameSceneShowsTheMenuButtonAndStartSceneTheStartButton()
    {
        Scenes.Load("Main");
        Assert.False(Shown("StartButton"));
        Assert.True(Shown("MenuButton"));
        Assert.False(Shown("MenuCanvas"));
        // Load clears the previous scene first, so the objects found after this call are new ones
        // that only share the old names.
        Scenes.Load("Start");
        Assert.True(Shown("StartButton"));
        Assert.False(Shown("MenuButton"));
        Assert.True(Shown("MenuCanvas"));
    }

    [Fact]
    public void J2_StartGameAndMainMenuLoadTheirSceneGroups()
    {
        Scenes.Load("Start");
        MenuManager.Instance.StartGame();
        // StartGame is expected to reach the scene loader, whose SceneManager call records the
        // group name in Engine.RequestedScene. No scene is swapped here, since only the example's
        // input loop acts on the request.
        Assert.Equal("Main", Engine.RequestedScene);
        MenuManager.Instance.MainMenu();
        Assert.Equal("Start", Engine.RequestedScene);
    }

    [Fact]
    public void J3_ToggleMenuOpensAndClosesTheCanvas()
    {
        Scenes.Load("Main");
        // In the game scene the canvas starts hidden, so the first toggle shows it. After the
        // second toggle hides it again, ToggleMenu(true) must show it.
        MenuManager.Instance.ToggleMenu();
        Assert.True(Shown("MenuCanvas"));
        MenuManager.Instance.ToggleMenu();
        Assert.False(Shown("MenuCanvas"));
        MenuManager.Instance.ToggleMenu(true);
        Assert.True(Shown("MenuCanvas"));
    }

    [Fact]
    public void J4_ExitGameQuits()
    {
        Scenes.Load("Start");
        MenuManager.Instance.ExitGame();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void J5_EachCreditsPressShowsThenHidesThePanel()
    {
        Scenes.Load("Start");
        MenuManager.Instance.Credits();
        Assert.True(Shown("CreditsPanel"));
        MenuManager.Instance.Credits();
        Assert.False(Shown("CreditsPanel"));
    }

    [Fact]
    public void J6_EachUnlockPaysAPointAndEnablesOnlyTheNextInTheChain()
    {
        Scenes.Load("Main");
        // Nine earned points pay for the nine-skill chain exactly. Before unlock i, the buttons
        // whose interactable state differs from "already unlocked" must be exactly the first i+1:
        // the i unlocked ones disabled and the next one enabled. For example, at i = 2 WoodenWall
        // and Animals are disabled, DuengerI is enabled and the other six are disabled.
        SkillInventory.Instance.EarnedSkillTreeCurrency = 9;
        var chain = Scenes.SkillChain;
        for (var i = 0; i < chain.Length; i++)
        {
            Assert.Equal(chain.Take(i + 1), chain.Where(n => Get<Button>(n).interactable != chain[..i].Contains(n)));
            // Each unlock method is found by "Unlock" plus the button name, so the calls follow
            // the chain's order.
            typeof(SkillTreeManager).GetMethod("Unlock" + chain[i]).Invoke(Get<SkillTreeManager>(), null);
            // After unlock i the label shows 9 earned minus i+1 spent: 8 after the first unlock
            // and 0 after the ninth.
            Assert.Equal($"Skillpoints\n{8 - i}", Get<TMP_Text>("SkillpointLabel").text);
        }

        var skills = SkillInventory.Instance;
        Assert.DoesNotContain(chain, n => Get<Button>(n).interactable);
        Assert.True(skills.AnimalsUnlocked && skills.WateringTowerUnlocked && skills.ImprovedHouseUnlocked &&
                    skills.AutoCollectUnlocked && skills.MotivationUnlocked);
        // The chain holds two Duenger skills and two barrier skills, and each pair is expected to
        // leave its level at 2.
        Assert.Equal((2, 2), (skills.DuengerLevel, skills.BarrierLevel));
    }

    [Fact]
    public void J6_WithNoPointLeftAnUnlockChangesNothing()
    {
        Scenes.Load("Main");
        // With one point, WoodenWall spends it, so UnlockAnimals finds 0 left. It must leave the
        // Animals button enabled, keep DuengerI disabled and leave the count at 0 rather than -1.
        SkillInventory.Instance.EarnedSkillTreeCurrency = 1;
        Get<SkillTreeManager>().UnlockWoodenWall();
        Get<SkillTreeManager>().UnlockAnimals();
        Assert.True(Get<Button>("Animals").interactable);
        Assert.False(Get<Button>("DuengerI").interactable);
        Assert.False(SkillInventory.Instance.AnimalsUnlocked);
        Assert.Equal(0, SkillInventory.Instance.ActualSkillTreeCurrency);
        Assert.Equal("Skillpoints\n0", Get<TMP_Text>("SkillpointLabel").text);
    }

    [Fact]
    public void J7_LabelsShowTheGameInventory()
    {
        Scenes.Load("Main");
        var inventory = GameInventory.Instance;
        (inventory.People, inventory.Wheat, inventory.Wood, inventory.Egg, inventory.Fruit) = (12, 3, 4, 5, 6);
        InventoryManager.Instance.UpdateInventoryUI();
        // Label names and shown words differ: the Wheat label reads Vegetable, and the Animal
        // label shows the Egg count as Eggs.
        Assert.Equal(new[] { "People: 12", "Vegetable: 3", "Wood: 4", "Eggs: 5", "Fruits: 6" },
            new[] { "People", "Wheat", "Wood", "Animal", "Fruit" }.Select(n => Get<TMP_Text>(n + "Label").text));
    }

    [Fact]
    public void J8_CropsGrowAndYieldTheirHarvestWithTheDuengerBonusOnFruit()
    {
        Scenes.Load("Main");
        SkillInventory.Instance.DuengerLevel = 2;
        var (egg, bean, fruit) = (new EggCrop(), new BeanCrop(), new FruitCrop());
        egg.Grow();
        fruit.Grow();
        Assert.Equal((1, 1, 10), (egg.MaxGrowthState, bean.MaxGrowthState, fruit.MaxGrowthState));
        // Bean is never grown but is still expected to yield 6. Egg and fruit, which grew, must
        // drop back to growth state 0 after harvesting.
        Assert.Equal((5, 6, 10), (egg.Harvest(), bean.Harvest(), fruit.Harvest()));
        Assert.Equal((0, 0), (egg.GrowthState, fruit.GrowthState));
    }

    [Fact]
    public void J9_WateringADryCropTileGrowsItsCropOnceAndClearsTheWateringIcon()
    {
        Scenes.Load("Main");
        // Cell (2, 0) received the example's first crop, so this tile and Crops["EggCrop"] share
        // one EggCrop object.
        var tile = (ACropLogicTile)Scenes.Tiles[(2, 0)];
        var crop = Scenes.Crops["EggCrop"];
        // Hydrating before StartEffect must not grow the crop. EndEffect then leaves the tile dry.
        tile.SetHydrate(true);
        Assert.Equal(0, crop.GrowthState);
        tile.EndEffect();
        Assert.False(tile.Hydrated);
        tile.StartEffect();
        // With the tilemap at the origin and cell size 1, cell (2, 0, 0) centres at (2 + 0.5, 0 +
        // 0.5, 0), which is where the Water icon's clone is placed.
        Assert.Equal(new Vector3(2.5f, 0.5f, 0), Object("WaterIcon(Clone)").transform.position);
        tile.SetHydrate(true);
        // Two hydrations after StartEffect grow the crop only once, to EggCrop's maximum of 1.
        // They set the harvest flag and destroy the icon, so Object then finds nothing.
        tile.SetHydrate(true);
        Assert.Equal(1, crop.GrowthState);
        Assert.True((bool)typeof(ACropLogicTile)
            .GetProperty("_harvestReady", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tile));
        Assert.Null(Object("WaterIcon(Clone)"));
        Assert.Equal(CropTypes.Egg, tile.GetCropType());
        tile.CropSwap(new FruitCrop());
        Assert.Equal(CropTypes.Fruit, tile.GetCropType());
    }

    [Fact]
    public void J10_DesertAndOasisIgnoreDamageAndBarriersUnlikeACropTile()
    {
        Scenes.Load("Main");
        SkillInventory.Instance.BarrierLevel = 2;
        var (desert, oasis, crop) = (Scenes.Tiles[(0, 0)], Scenes.Tiles[(1, 0)], Scenes.Tiles[(2, 0)]);
        Assert.Equal((LogicTileType.Desert, LogicTileType.Oasis, 1), (desert.Name, oasis.Name, desert.Durability));
        foreach (var tile in new[] { desert, oasis, crop })
        {
            tile.Damage(3);
            tile.BuyBarrier();
        }

        // The crop tile goes 0 - 3 + 2 = -1 through ALogicTile's Damage and BuyBarrier at barrier
        // level 2. Desert and oasis must keep 1 and 0.
        Assert.Equal((1, 0, -1), (desert.Durability, oasis.Durability, crop.Durability));
    }

    [Fact]
    public void J11_OneIconPerTypeAndTileWhateverItsZ()
    {
        Scenes.Load("Main");
        var overlay = OverlayUIManager.Instance;
        // Icons are keyed by type and by the cell's x and y. The second Egg icon at z 5 adds
        // nothing, destroying at z 7 still removes the Egg icon, and DestroyAllPrefabs at z 1
        // clears both icons on (3, 3), the Berry icon first. Each position is a cell centre: cell
        // (1, 2) gives (1.50, 2.50, 0.00).
        Assert.Equal(new[]
        {
            "EggIcon(Clone) instantiated at (1.50, 2.50, 0.00)", "WheatIcon(Clone) instantiated at (1.50, 2.50, 0.00)",
            "EggIcon(Clone) destroyed", "WoodIcon(Clone) instantiated at (3.50, 3.50, 0.00)",
            "BerryIcon(Clone) instantiated at (3.50, 3.50, 0.00)", "BerryIcon(Clone) destroyed", "WoodIcon(Clone) destroyed"
        }, Printed(() =>
        {
            overlay.InstantiatePrefab(OverlayUiPrefabs.EggHarvestable, new Vector3Int(1, 2, 0));
            overlay.InstantiatePrefab(OverlayUiPrefabs.EggHarvestable, new Vector3Int(1, 2, 5));
            overlay.InstantiatePrefab(OverlayUiPrefabs.WheatHarvestable, new Vector3Int(1, 2, 0));
            overlay.DestroyPrefab(OverlayUiPrefabs.EggHarvestable, new Vector3Int(1, 2, 7));
            overlay.InstantiatePrefab(OverlayUiPrefabs.WoodHarvestable, new Vector3Int(3, 3, 0));
            overlay.InstantiatePrefab(OverlayUiPrefabs.BerryHarvestable, new Vector3Int(3, 3, 0));
            overlay.DestroyAllPrefabs(new Vector3Int(3, 3, 1));
        }));
    }

    [Fact]
    public void J12_EachSoundMethodPlaysItsOwnClipOnce()
    {
        Scenes.Load("Main");
        // Every public method whose name starts with Play is called with no arguments. Each call
        // must print exactly one "<clip> played" line, where the clip's name is its private field
        // name as set by the example, and all 13 lines must differ.
        var played = typeof(AudioPlayer).GetMethods().Where(m => m.Name.StartsWith("Play"))
            .Select(m => Printed(() => m.Invoke(AudioPlayer.Instance, null))).ToList();
        Assert.Equal(13, played.Count);
        Assert.All(played, lines => Assert.Matches("^_[a-zA-Z]+ played$", Assert.Single(lines)));
        Assert.Equal(13, played.Select(lines => lines[0]).Distinct().Count());
    }

    [Fact]
    public void J13_ALeftClickLogsTheTopmostUiObjectUnderThePointer()
    {
        Scenes.Load("Start");
        MenuManager.Instance.Credits();
        // The panel (200 to 600 by 100 to 500) was placed after both the menu canvas and the start
        // button (300 to 500 by 250 to 300), which also cover (310, 260). Being placed last, the
        // panel is the topmost hit there.
        Assert.Equal(new[] { "Log: Hit UI: CreditsPanel" }, Printed(() => Engine.Click(310, 260)));
        Assert.Equal(new[] { "Log: No UI hit" }, Printed(() => Engine.Click(900, 900)));
        Mouse.current = null;
        // With no mouse the click still runs Update, yet nothing may be printed.
        Assert.Empty(Printed(() => Engine.Click(310, 260)));
    }
}
