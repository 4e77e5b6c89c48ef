using Android.Graphics;

namespace pGALS.App.Droid.Helpers
{
    public static class ColorHelper 
    {
        /// <summary>
        /// Converts the integer representation of a hex to Android's Color structure.
        /// </summary>
        /// <returns>The hex to color.</returns>
        /// <param name="hex">Hex.</param>
        public static Color HexToColor(int hex)
        {
            return Color.ParseColor(HexIntToString(hex));
        }

        /// <summary>
        /// Converts an integer into a string representation of a hex
        /// </summary>
        /// <returns>The hex string.</returns>
        /// <param name="hex">Hex.</param>
        public static string HexIntToString(int hex)
        {
            // Pads to six lowercase hex digits, so 0xFF gives "#0000ff". With no alpha part,
            // ParseColor treats the colour as opaque.
            return "#" + hex.ToString("x6");
        }
    }
}
