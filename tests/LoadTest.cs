/*
 * Checks the plug-in's start-up in two phases. With no services provided, fifty frames must leave
 * the palette's shown array and the spawn hooks untouched. After StartServices and the plug-in's
 * load message, the game's groups must keep their categories and be followed by a MoreColor group
 * built from the shared sprite, with set category names and swatch colours, and each GOSLMA list
 * must hold exactly one hook named after that list.
 */
using System;
using System.Linq;
using DM;
using UnityEngine;
using Xunit;

public class LoadTest
{
    [Fact]
    public void LoaderWaitsForServicesThenAddsMoreColorAndRegistersHooks()
    {
        UnitEditorColorPalette palette = Game.Make();
        UnitEditorColorPalette.ParentCatagories[] gameGroups = palette.ShownGroups;
        string[] gameNames = gameGroups.Select(group => group.name).ToArray();
        object[] gameCategories = gameGroups.Select(group => group.colorPaletteCatagories).ToArray();
        Game.LoadPlugins();
        Game.Frames(50);
        // Same, not Equal: Initialize clones into a new array, so this fails if the plug-in re-ran
        // it too early.
        Assert.Same(gameGroups, palette.ShownGroups);
        Assert.Empty(GOSLMA.CodeAfterSpawn);

        Game.StartServices();
        Assert.True(Game.FramesUntilLoaded(500));
        Assert.Equal(gameNames.Append("MoreColor"), palette.ShownGroups.Select(group => group.name));
        Assert.Equal(gameCategories, palette.ShownGroups.SkipLast(1).Select(group => group.colorPaletteCatagories));
        UnitEditorColorPalette.ParentCatagories more = palette.ShownGroups.Last();
        Assert.Same(SLMALoader.SDic["sprites"]["ArrowBlock_Thor1"], more.colorWheelSprite);
        Assert.Equal(new[] { "BasicColor-more-GlowAndNone", "SpecialColors" }, more.colorPaletteCatagories.Select(category => category.name));
        Assert.Equal(new[] { new Color(3, 0, 0), new Color(3, 1.141176f, 0), new Color(3, 3, 0), new Color(0, 3, 0), new Color(0, 3, 3), new Color(0, 0, 3), new Color(3, 0, 3), new Color(0, 0, 0, 0) },
            more.colorPaletteCatagories[0].Colors.Select(swatch => swatch.m_material.color));
        Assert.Equal(new[] { "EditWeapons", "EditClothes", "EditCombatMoves", "CodeAfterSpawn", "EditProjectiles" },
            new Delegate[] { GOSLMA.EditWeapons.Single(), GOSLMA.EditClothes.Single(), GOSLMA.EditCombatMoves.Single(), GOSLMA.CodeAfterSpawn.Single(), GOSLMA.EditProjectiles.Single() }.Select(hook => hook.Method.Name));
    }
}
