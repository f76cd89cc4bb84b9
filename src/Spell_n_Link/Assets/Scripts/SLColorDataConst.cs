/*
 * Maps each of the eight colour types to its RGB colour. The 0-255 components are divided by 255
 * for Unity's 0-1 range, and alpha stays at 1.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SLColorDataConst
{
    public static readonly Dictionary<SLColorType, Color> data = new Dictionary<SLColorType, Color>() {
        { SLColorType.Pink, new Color(252.0f/255.0f, 111.0f/255.0f, 205.0f/255.0f) }, // pink
        { SLColorType.Blue, new Color(15.0f/255.0f, 145.0f/255.0f, 255.0f/255.0f) }, // blue
        { SLColorType.Orange, new Color(255.0f/255.0f, 161.0f/255.0f, 0.0f/255.0f) }, // orange
        { SLColorType.Green, new Color(54.0f/255.0f, 204.0f/255.0f, 46.0f/255.0f) }, // green
        { SLColorType.Purple, new Color(159.0f/255.0f, 89.0f/255.0f, 243.0f/255.0f) }, // purple
        { SLColorType.Yellow, new Color(253.0f/255.0f, 220.0f/255.0f, 0.0f/255.0f) }, // yellow
        { SLColorType.Red, new Color(250.0f/255.0f, 66.0f/255.0f, 65.0f/255.0f) }, // red
        { SLColorType.Cyan, new Color(0.0f/255.0f, 210.0f/255.0f, 255.0f/255.0f) } // cyan
    };

    public static Color ColorForType(SLColorType colorType)
    {
        // The indexer throws KeyNotFoundException for a type missing from the table rather than
        // returning a default.
        return data[colorType];
    }
}
