// Small working replacements for the two modding libraries the plug-in is built against:
// SLMALoader and GOSLMA (shared assets and spawn hooks) and FhpSLib (reflection helpers).
using System;
using System.Collections.Generic;
using System.Reflection;
using Landfall.AbilitySystem;
using Landfall.TABS;
using UnityEngine;

public class SLMALoader
{
    static SLMALoader instance;
    public static Dictionary<string, Dictionary<string, object>> SDic = new();

    // Makes the loader once, filing every loaded material and sprite under its name.
    public static SLMALoader GetInstance()
    {
        if (instance != null) return instance;
        SDic["materials"] = ByName(Resources.FindObjectsOfTypeAll<Material>());
        SDic["sprites"] = ByName(Resources.FindObjectsOfTypeAll<Sprite>());
        return instance = new SLMALoader();
    }

    static Dictionary<string, object> ByName(UnityEngine.Object[] assets)
    {
        Dictionary<string, object> byName = new Dictionary<string, object>();
        foreach (UnityEngine.Object asset in assets) byName[asset.name] = asset;
        return byName;
    }
}

public static class GOSLMA
{
    public static List<Action<GameObject, Team, Unit, MeleeWeapon, RangeWeapon, LandfallContentDatabase>> EditWeapons = new();
    public static List<Action<GameObject, CharacterItem, PropItemData, Unit, int, LandfallContentDatabase>> EditClothes = new();
    public static List<Action<GameObject, int, Unit, LandfallContentDatabase>> EditCombatMoves = new();
    public static List<Action<Unit, LandfallContentDatabase>> CodeAfterSpawn = new();
    public static List<Action<GameObject, ProjectileHit, Unit, LandfallContentDatabase>> EditProjectiles = new();
}

namespace FhpSLib
{
    public static class OtherLibrary
    {
        const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object GetField<T>(T obj, string name) => typeof(T).GetField(name, Instance).GetValue(obj);

        public static void SetField<T>(T obj, string name, object value) { typeof(T).GetField(name, Instance).SetValue(obj, value); }
    }
}
