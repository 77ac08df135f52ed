// Starts the plug-in in the stand-in game, then prints the palette that the unit editor shows.
using System;
using DM;

UnitEditorColorPalette palette = Game.Make();
Game.LoadPlugins();
Game.Frames(5);
Game.StartServices();
if (!Game.FramesUntilLoaded(500))
{
    Console.WriteLine("The plug-in did not load.");
    return 1;
}
foreach (UnitEditorColorPalette.ParentCatagories group in palette.ShownGroups)
{
    Console.WriteLine(group.name + " (wheel " + group.colorWheelSprite.name + ")");
    foreach (UnitEditorColorPalette.ColorPaletteCatagory category in group.colorPaletteCatagories)
    {
        Console.WriteLine("  " + category.name + ": " + category.Colors.Length + " swatches");
        foreach (ColorPaletteData swatch in category.Colors) Console.WriteLine("    " + swatch.m_color + "  " + swatch.m_material.name);
    }
}
return 0;
