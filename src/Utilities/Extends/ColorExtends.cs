/*
 * Builds colours: Rgb parses a hex string and ChangeR/G/B/A copy a colour with one channel
 * replaced.
 */
using UnityEngine;

namespace PrimeFramework.Utilities.Extends
{
    public static class ColorExtends
    {
        public static Color Rgb(this Color self, string rgb)
        {
            // A '#' is prefixed unless one appears anywhere in the string, so 'FF0000' parses as
            // '#FF0000'.
            if (!rgb.Contains("#"))
            {
                rgb = $"#{rgb}";
            }
            // The out argument overwrites this copy, so the result comes only from the parse.
            ColorUtility.TryParseHtmlString(rgb, out self);
            return self;
        }

        public static Color ChangeR(this Color self, float changeColor) {
            // Color is a struct, so the caller's value stays unchanged; use the returned one.
            self = new Color(changeColor, self.g, self.b, self.a);
            return self;
        }

        public static Color ChangeG(this Color self, float changeColor) {
            self = new Color(self.r, changeColor, self.b, self.a);
            return self;
        }

        public static Color ChangeB(this Color self, float changeColor) {
            self = new Color(self.r, self.g, changeColor, self.a);
            return self;
        }

        public static Color ChangeA(this Color self, float changeColor) {
            self = new Color(self.r, self.g, self.b, changeColor);
            return self;
        }
    }
}
