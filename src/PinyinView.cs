/*
 * Picks one UI font for all forms, computed on first use and cached.
 */
using System;
using System.Drawing;

namespace PinyinModel
{
    internal static class View
    {
        private const int font_size_min = 11;
        private static Font default_font = null;
        public static Font GetFont()
        {
            if (default_font == null)
            {
                string[] fonts = new string[]{
                    "MingLan",
                    "MingLiU",
                    "Simsun",
                    "WenQuanYi Micro Hei",
                    "WenQuanYi Zen Hei",
                    SystemFonts.DefaultFont.Name
                };
                foreach (string test_font in fonts)
                {
                    // Font substitutes another family when a name is not installed, so a candidate
                    // counts only if its resulting name differs from both the system default and
                    // generic sans serif; if none passes, the last candidate, the system default,
                    // stays.
                    default_font = new Font(test_font, SystemFonts.DefaultFont.Size, SystemFonts.DefaultFont.Unit);
                    if (default_font.Name != SystemFonts.DefaultFont.Name && default_font.Name != FontFamily.GenericSansSerif.Name)
                    {
                        break;
                    }
                }
                // Raises small fonts to 11 points, e.g. a 9-point default becomes 11-point.
                if (default_font.SizeInPoints < font_size_min)
                {
                    default_font = new Font(default_font.Name, font_size_min, GraphicsUnit.Point);
                }
                GC.Collect();
            }
            return default_font;
        }
    }
}
