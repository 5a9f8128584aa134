/*
 * Hands out a color picked at random from a fixed list of seven blue shades, each darker than the
 * one before.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform.UI;

namespace NordeLin.Core
{
    public class ColorFactory
    {
        private readonly List<Color> availableColors = new List<Color>
        {
            new Color(new MvxColor(83, 140, 198)),
            new Color(new MvxColor(64, 128, 191)),
            new Color(new MvxColor(57, 115, 172)),
            new Color(new MvxColor(51, 102, 153)),
            new Color(new MvxColor(45, 89, 134)),
            new Color(new MvxColor(38, 77, 115)),
            new Color(new MvxColor(32, 64, 96))
        };

        private readonly Random random = new Random();


        public ColorFactory()
        {
        }

        public Color GetRandomColor()
        {
            // Next(Count) returns 0 to Count-1, so every list entry, and only those, can be
            // returned; the same color can come back on consecutive calls.
            return availableColors[random.Next(availableColors.Count)];
        }
    }
}
