// Plain stand-in for the game's own types, in the namespaces that the plug-in imports.
using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

namespace Landfall.TABS
{
    public class LandfallContentDatabase { }
    public class UnitBlueprint : UnityEngine.Object { }
    public class Unit { }
    public class Team { }
    public class MeleeWeapon { }
    public class RangeWeapon { }
    public class CharacterItem { }
    public class PropItemData { }
}

namespace Landfall.AbilitySystem
{
    public class ProjectileHit { }
}

namespace Landfall.TABS.GameMode
{
    public interface ISaveLoaderService { }
}

namespace Landfall.TABS.GameMode.Components
{
    public class ServiceLocator : MonoBehaviour
    {
        static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        // The game gives each service once it has made it; until then it is asked for in vain.
        public static void Provide<T>(T service) { services[typeof(T)] = service; }
        public static T GetService<T>() => services.TryGetValue(typeof(T), out object service) ? (T)service : default;
    }
}

namespace Landfall.Modding
{
    public class ContentDatabase
    {
        static ContentDatabase instance;
        public static ContentDatabase Instance() => instance ??= new ContentDatabase();
        public LandfallContentDatabase LandfallContentDatabase { get; } = new LandfallContentDatabase();
    }
}

namespace DM
{
    public class ColorPaletteData
    {
        public Color m_color;
        public Material m_material;
        public int ColorIndex;
    }

    public class UnitEditorColorPalette : MonoBehaviour
    {
        ParentCatagories[] m_ColorPalleteParentCatagories = new ParentCatagories[0];

        // The groups the unit editor shows, as Initialize last built them.
        public ParentCatagories[] ShownGroups { get; private set; }

        public void Initialize() { ShownGroups = (ParentCatagories[])m_ColorPalleteParentCatagories.Clone(); }

        public class ParentCatagories
        {
            public string name;
            public Sprite colorWheelSprite;
            public ColorPaletteCatagory[] colorPaletteCatagories;
        }

        public class ColorPaletteCatagory
        {
            public enum CatagoryType { }
            public string name;
            public Sprite shardImage;
            public CatagoryType Cataogry;
            public ColorPaletteData[] Colors;
        }
    }
}
