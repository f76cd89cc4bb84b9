/*
 * Assigns a colour type to each puzzle size from 2 to 8 and resolves it to a colour through
 * SLColorDataConst.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SLLevelSizeColorConst
{
    public static readonly Dictionary<int, SLColorType> data = new Dictionary<int, SLColorType>() {
        { 2, SLColorType.Blue },
        { 3, SLColorType.Purple },
        { 4, SLColorType.Orange },
        { 5, SLColorType.Pink },
        { 6, SLColorType.Cyan },
        { 7, SLColorType.Red },
        { 8, SLColorType.Yellow }
    };

    public static Color ColorForSize(int size)
    {
        // Any size outside 2 to 8, such as 1 or 9, falls back to blue, the same colour as size 2.
        if (data.ContainsKey(size))
        {
            return SLColorDataConst.ColorForType(data[size]);
        }
        return SLColorDataConst.ColorForType(SLColorType.Blue);
    }
}
