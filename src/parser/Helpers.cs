using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace parser
{
    /// <summary>
    /// Helpers shared by the parser classes: SPIRIT number conversion and unmanaged memory.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Converts a SPIRIT number: an optional "+", decimal digits or hexadecimal digits after
        /// "0x", "0X" or "#", and an optional k/m/g/t (either case) multiplying by 2^10, 2^20,
        /// 2^30 or 2^40; spaces around it are allowed. "4k" gives 4096 and "#1f" gives 31. Returns
        /// 0 and sets result on success; returns 1 and leaves result unchanged for any other text
        /// or for a value that does not fit in 32 bits.
        /// </summary>
        public static int convert_SpiritNumberType(string text, ref uint result)
        {
            if (text == null)
            {
                return 1;
            }
            Match match = Regex.Match(text, @"^\s*\+?(?:(?:0[xX]|#)([0-9a-fA-F]+)|([0-9]+))([kKmMgGtT]?)\s*$");
            if (!match.Success)
            {
                return 1;
            }
            ulong value = 0;
            bool hex = match.Groups[1].Success;
            foreach (char c in hex ? match.Groups[1].Value : match.Groups[2].Value)
            {
                value = value * (hex ? 16u : 10u) + (ulong)Convert.ToInt32(c.ToString(), 16);
                if (value > uint.MaxValue)
                {
                    return 1;
                }
            }
            string unit = match.Groups[3].Value.ToLower();
            int shift = unit == "k" ? 10 : unit == "m" ? 20 : unit == "g" ? 30 : unit == "t" ? 40 : 0;
            if (value > ((ulong)uint.MaxValue >> shift))
            {
                return 1;
            }
            result = (uint)(value << shift);
            return 0;
        }

        /// <summary>
        /// Allocates a block of n bytes of unmanaged memory; the caller owns it.
        /// </summary>
        public static unsafe void* Allocate(uint n)
        {
            return Marshal.AllocHGlobal((int)n).ToPointer();
        }
    }
}
