/*
 * Adds a "MoreColor" group to the unit editor's colour palette. Init copies existing game
 * materials into eight glow or transparent materials, loads more materials from an asset bundle
 * embedded in the assembly, and places both sets as two categories in a new parent group. It then
 * writes the extended group array back into the palette and calls Initialize on it. The remaining
 * static methods take the hook signatures the loader registers with GOSLMA and have empty bodies.
 */
using Landfall.TABS;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Landfall.AbilitySystem;
using HarmonyLib;
using System.Reflection;
using System.IO;
using DM;

namespace MoreColor
{
    public static class UManager
    {
        /// <summary>
        /// Runs before the loader's first read of modname, which becomes the Harmony id and part of
        /// the load log lines.
        /// </summary>
        static UManager()
        {
            modname = "MoreColor";
            modder = "Zorvane";
        }
        public static string modname;
        public static string modder;
        static string com;

        /// <summary>
        /// Called by the loader once for each UnitBlueprint found in loaded resources, after Init
        /// has run.
        /// </summary>
        public static void EditBlueprint(UnitBlueprint unit,LandfallContentDatabase db)
        {
            
        }
        public static void EditClothes(GameObject cloth,CharacterItem item,PropItemData data,Unit unit,int index,LandfallContentDatabase db)
        {

        }
        public static void EditProjectiles(GameObject proj,ProjectileHit projhit,Unit unit,LandfallContentDatabase db)
        {
        
        }
        public static void EditCombatMoves(GameObject move,int index,Unit unit,LandfallContentDatabase db)
        {
            
        }
        public static void CodeAfterSpawn(Unit unit,LandfallContentDatabase db)
        {
            
        }
        
        /// <summary>
        /// Needs SLMALoader to have been set up first, since every base material and sprite below
        /// is read from its SDic by name.
        /// </summary>
        public static void Init(LandfallContentDatabase db)
        {
            // Copying through the Material constructor leaves the game's own red material
            // unchanged, and clearing mainTexture lets the flat colour show without the base
            // texture. Channels of 3 go past the usual 0 to 1 range, and the palette entry for
            // each material below repeats the same values.
            Material glowCyan=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowCyan.name="BasicColor-more-GlowCyan";
            glowCyan.color=new Color(0,3,3);
            glowCyan.mainTexture=null;
            Material glowRed=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowRed.name="BasicColor-more-GlowRed";
            glowRed.color=new Color(3,0,0);
            glowRed.mainTexture=null;
            Material glowOrange=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowOrange.name="BasicColor-more-GlowOrange";
            glowOrange.color=new Color(3,1.141176f,0);
            glowOrange.mainTexture=null;
            Material glowYellow=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowYellow.name="BasicColor-more-GlowYellow";
            glowYellow.color=new Color(3,3,0);
            glowYellow.mainTexture=null;
            Material glowGreen=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowGreen.name="BasicColor-more-GlowGrenn";
            glowGreen.color=new Color(0,3,0);
            glowGreen.mainTexture=null;
            Material glowBlue=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowBlue.name="BasicColor-more-GlowBlue";
            glowBlue.color=new Color(0,0,3);
            glowBlue.mainTexture=null;
            Material glowPurple=new Material((Material)SLMALoader.SDic["materials"]["4 M_Tabs_Red"]);
            glowPurple.name="BasicColor-more-GlowPurple";
            glowPurple.color=new Color(3,0,3);
            glowPurple.mainTexture=null;
            // The transparent ice material is the base here, with every channel, alpha included,
            // set to 0.
            Material none=new Material((Material)SLMALoader.SDic["materials"]["M_viking_ice_Transparent"]);
            none.name="BasicColor-more-None";
            none.color=new Color(0,0,0,0);
            none.mainTexture=null;
            // Takes the first palette found among loaded objects; if none is loaded yet, indexing
            // [0] throws and Init stops here.
            UnitEditorColorPalette unitEditorColorPalette=Resources.FindObjectsOfTypeAll<UnitEditorColorPalette>()[0];
            // The existing parent groups are read into a list so one more can be appended and
            // written back as an array.
            List<UnitEditorColorPalette.ParentCatagories> list=((UnitEditorColorPalette.ParentCatagories[])FhpSLib.OtherLibrary.GetField<UnitEditorColorPalette>(unitEditorColorPalette, "m_ColorPalleteParentCatagories")).ToList();
            // A new group, so the game's groups stay as they are.
            UnitEditorColorPalette.ParentCatagories parentCatagories=new UnitEditorColorPalette.ParentCatagories();
            parentCatagories.colorPaletteCatagories=new UnitEditorColorPalette.ColorPaletteCatagory[]
            {
                new UnitEditorColorPalette.ColorPaletteCatagory
                {
                    name="BasicColor-more-GlowAndNone",
                    shardImage=(Sprite)SLMALoader.SDic["sprites"]["Charge_Mammoth1"],
                    Cataogry=default(UnitEditorColorPalette.ColorPaletteCatagory.CatagoryType),
                    Colors=new ColorPaletteData[]
                    {
                        new ColorPaletteData
                        {
                            // Each entry pairs an m_color with an m_material, in the order red,
                            // orange, yellow, green, cyan, blue, purple, then none.
                            m_color=new Color(3,0,0),
                            m_material=glowRed,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(3,1.141176f,0),
                            m_material=glowOrange,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(3,3,0),
                            m_material=glowYellow,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(0,3,0),
                            m_material=glowGreen,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(0,3,3),
                            m_material=glowCyan,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(0,0,3),
                            m_material=glowBlue,
                        },
                        new ColorPaletteData
                        {
                            ColorIndex=10006,
                            m_color=new Color(3,0,3),
                            m_material=glowPurple,
                        },
                        new ColorPaletteData
                        {
                            m_color=new Color(0,0,0),
                            m_material=none,
                        }
                    }
                }
            };
            AssetBundle bundle;
            // The bundle comes from a resource named "morematerials" embedded in this mod's own
            // assembly, so no file on disk is needed.
            using(Stream str=Assembly.GetExecutingAssembly().GetManifestResourceStream("morematerials"))
            {
                bundle=AssetBundle.LoadFromStream(str);
            }
            // Starting from the glow category keeps it first, with SpecialColors appended after
            // it.
            List<UnitEditorColorPalette.ColorPaletteCatagory> catagories=parentCatagories.colorPaletteCatagories.ToList();
            List<ColorPaletteData> datas=new List<ColorPaletteData>();
            // Every material in the bundle becomes one entry whose display colour is the
            // material's own color, in the order LoadAllAssets returns them.
            foreach(Material material in bundle.LoadAllAssets<Material>())
            {
                datas.Add(new ColorPaletteData{m_color=material.color,m_material=material});
            }
            UnitEditorColorPalette.ColorPaletteCatagory specialColors=new UnitEditorColorPalette.ColorPaletteCatagory
            {
                name="SpecialColors",
                shardImage=(Sprite)SLMALoader.SDic["sprites"]["Icons_FlagStay1"],
                Cataogry=default(UnitEditorColorPalette.ColorPaletteCatagory.CatagoryType),
                Colors=datas.ToArray()
            };
            catagories.Add(specialColors);
            parentCatagories.colorPaletteCatagories=catagories.ToArray();
            parentCatagories.colorWheelSprite=(Sprite)SLMALoader.SDic["sprites"]["ArrowBlock_Thor1"];
            parentCatagories.name="MoreColor";
            // Adding it as a new entry puts the MoreColor group after the existing ones.
            list.Add(parentCatagories);
            // Initialize is called only after the field holds the extended array.
            FhpSLib.OtherLibrary.SetField(unitEditorColorPalette, "m_ColorPalleteParentCatagories", list.ToArray());
            unitEditorColorPalette.Initialize();
        }

        /// <summary>
        /// Registered with GOSLMA.EditWeapons by the loader.
        /// </summary>
        public static void EditWeapons(GameObject weapon,Team team,Unit unit,MeleeWeapon melee,RangeWeapon range,LandfallContentDatabase db)
        {
            
        }
    }
}
