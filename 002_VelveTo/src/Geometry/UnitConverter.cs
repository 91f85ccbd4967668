using System;
using System.Drawing;
using VelveTo;

namespace Geometry
{
    /// <summary>
    /// Converts between the design unit, 1/100 inch (the unit items are laid out in, and 1 pixel
    /// at 100 % zoom), and the units a user enters: millimetres, centimetres or inches, as the
    /// system unit is set.
    /// </summary>
    internal static class UnitConverter
    {
        private const float MillimetresPerInch = 25.4f;

        /// <summary>
        /// Design units per one of the given unit.
        /// </summary>
        private static float UnitsPer(UnitType unit)
        {
            switch (unit)
            {
                case UnitType.CM: return 1000f / MillimetresPerInch;
                case UnitType.Inch: return 100f;
                default: return 100f / MillimetresPerInch;
            }
        }

        /// <summary>
        /// A value in the system unit to design units.
        /// </summary>
        public static float ConvertToUnits(float value)
        {
            return value * UnitsPer(SystemConfig.SystemUnitType);
        }

        /// <summary>
        /// Design units to the system unit.
        /// </summary>
        public static float Normalize(float units)
        {
            return units / UnitsPer(SystemConfig.SystemUnitType);
        }

        public static float NormalizeRound(float units, int decimals)
        {
            return (float)Math.Round(Normalize(units), decimals);
        }

        /// <summary>
        /// A value in the given unit to design units, rounded to the given decimals.
        /// </summary>
        public static float Convert(float value, int decimals, UnitType unit)
        {
            return (float)Math.Round(value * UnitsPer(unit), decimals);
        }

        /// <summary>
        /// Millimetres to design units scaled by rate/100: 100 gives design units, a printer's dpi
        /// gives its dots.
        /// </summary>
        public static float MmToPixel(float mm, int decimals, int rate)
        {
            return (float)Math.Round(mm * UnitsPer(UnitType.MM) * rate / 100f, decimals);
        }

        /// <summary>
        /// A paper size in hundredths of an inch to millimetres.
        /// </summary>
        public static SizeF ChangeWidthHeight(SizeF size)
        {
            return new SizeF(size.Width * MillimetresPerInch / 100f, size.Height * MillimetresPerInch / 100f);
        }
    }
}
