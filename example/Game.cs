// The game's and the plug-in loader's part: makes the game's objects as they stand once the game has
// loaded, adds each [BepInPlugin] class of the MoreColor assembly to a GameObject, and runs frames.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using BepInEx;
using DM;
using FhpSLib;
using Landfall.Modding;
using Landfall.TABS;
using Landfall.TABS.GameMode;
using Landfall.TABS.GameMode.Components;
using UnityEngine;

public static class Game
{
    class SaveLoader : ISaveLoaderService { }

    // Makes the game's assets, units and content database, and the unit editor's palette with the game's groups.
    public static UnitEditorColorPalette Make()
    {
        new Material { name = "4 M_Tabs_Red", color = new Color(0.8f, 0.1f, 0.1f), mainTexture = new Texture() };
        new Material { name = "M_viking_ice_Transparent", color = new Color(0.7f, 0.9f, 1, 0.4f) };
        foreach (string sprite in new[] { "Charge_Mammoth1", "Icons_FlagStay1", "ArrowBlock_Thor1" }) new Sprite { name = sprite };
        foreach (string unit in new[] { "Farmer", "Archer", "Knight" }) new UnitBlueprint { name = unit };
        ContentDatabase.Instance();
        UnitEditorColorPalette palette = (UnitEditorColorPalette)new GameObject("UnitEditor").AddComponent(typeof(UnitEditorColorPalette));
        OtherLibrary.SetField(palette, "m_ColorPalleteParentCatagories", new[]
        {
            Group("Basic", new Color(1, 1, 1), new Color(0.1f, 0.1f, 0.1f), new Color(0.2f, 0.4f, 0.9f)),
            Group("Skin", new Color(1, 0.8f, 0.6f), new Color(0.5f, 0.3f, 0.2f)),
        });
        palette.Initialize();
        return palette;
    }

    static UnitEditorColorPalette.ParentCatagories Group(string name, params Color[] colors) => new UnitEditorColorPalette.ParentCatagories
    {
        name = name,
        colorWheelSprite = new Sprite { name = name + "Wheel" },
        colorPaletteCatagories = new[]
        {
            new UnitEditorColorPalette.ColorPaletteCatagory
            {
                name = name + "Colors",
                shardImage = new Sprite { name = name + "Shard" },
                Colors = colors.Select((color, i) => new ColorPaletteData { m_color = color, m_material = new Material { name = name + i, color = color } }).ToArray(),
            },
        },
    };

    // Loads the plug-ins as the plug-in loader does.
    public static void LoadPlugins()
    {
        foreach (Type type in Assembly.Load("MoreColor").GetTypes().Where(type => type.GetCustomAttribute<BepInPlugin>() != null))
            new GameObject(type.Name).AddComponent(type);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            MonoBehaviour.StepFrame();
            Thread.Sleep(10);
        }
    }

    public static void StartServices()
    {
        new GameObject("ServiceLocator").AddComponent(typeof(ServiceLocator));
        ServiceLocator.Provide<ISaveLoaderService>(new SaveLoader());
    }

    // Runs frames until the plug-in logs that it has loaded, at most maxFrames; tells whether it did.
    public static bool FramesUntilLoaded(int maxFrames)
    {
        bool loaded = false;
        Application.logMessageReceived += message => loaded |= message == "Loaded MoreColor Successfully";
        for (int i = 0; i < maxFrames && !loaded; i++) Frames(1);
        return loaded;
    }
}
