/*
 * Models a comparison of a register field against a value. Compile converts the textual value and
 * mask into i_value and i_mask. Build then writes an expression string that reads the register,
 * masks the field's bits and compares them to the value. Compile must run before Build, and the
 * caller must fill the register address, size, bit offset and width first, because Build reads
 * only the numeric members. op_Assign copies every member from another instance.
 */
using System;

namespace parser
{
    internal class SpiritDependency : IDisposable
    {
        public int my_line;
        public int my_position;
        public string registerRef;
        public string fieldRef;
        public string value;
        public string mask;
        /// <summary>
        /// Numeric forms of value and mask. Compile fills them, and Build shifts them onto the
        /// field's bit position.
        /// </summary>
        public uint i_value;
        public uint i_mask;
        /// <summary>
        /// Register address, register size in bytes, and the field's bit offset and width. Build
        /// reads them; this class sets them only through op_Assign.
        /// </summary>
        public uint dregister_address;
        public uint dregister_size;
        public uint dbitOffset;
        public uint dbitWidth;
        public string output;

        public SpiritDependency(int line, int position)
        {
            my_line = line;
            my_position = position;
            registerRef = null;
            fieldRef = null;
            value = null;
            mask = null;
            output = null;
        }

        public SpiritDependency()
        {
            my_line = 0;
            my_position = 0;
            registerRef = null;
            fieldRef = null;
            value = null;
            mask = null;
            output = null;
        }

        /// <summary>
        /// Helpers.convert_SpiritNumberType signals failure with a nonzero return, which raises
        /// CompileException carrying this dependency's line and position. A missing string yields
        /// 0, so an absent mask compiles to a mask of 0.
        /// </summary>
        public void Compile()
        {
            if (value != null)
            {
                if (Helpers.convert_SpiritNumberType(value, ref i_value) != 0)
                {
                    throw new CompileException(
                        "Error converting value in dependency", "dependency", my_line, my_position);
                }
                // The text is cleared once converted, so a second Compile call takes the else
                // branch and resets i_value to 0.
                value = null;
            }
            else
            {
                i_value = 0;
            }
            if (mask != null)
            {
                if (Helpers.convert_SpiritNumberType(mask, ref i_mask) != 0)
                {
                    throw new CompileException(
                        "Error converting mask in dependency", "dependency", my_line, my_position);
                }
                mask = null;
            }
            else
            {
                i_mask = 0;
            }
        }

        public void Build(string groupPrefix)
        {
            output = "((data.";
            // Subtracting 1 maps sizes 1, 2, 3, 4 and 8 to byte, word, tbyte, long and quad. Sizes
            // 5 to 7 and every other size add no width word. Size 0 wraps to uint.MaxValue and
            // matches no case.
            switch (dregister_size - 1)
            {
                case 0:
                    output += "byte(";
                    break;
                case 1:
                    output += "word(";
                    break;
                case 2:
                    output += "tbyte(";
                    break;
                case 3:
                    output += "long(";
                    break;
                case 4:
                case 5:
                case 6:
                    break;
                case 7:
                    output += "quad(";
                    break;
            }
            ulong i_value_buff;
            ulong i_mask_buff;
            // Length is read directly, so a null groupPrefix throws here. An empty prefix leaves
            // the address without a qualifier.
            if (groupPrefix.Length != 0)
            {
                output = string.Concat(output, groupPrefix);
                output = string.Concat(output, ":");
            }
            // The address is printed as eight uppercase hex digits after "0x0". Casting to int
            // prints addresses above 0x7FFFFFFF as their two's-complement hex, which has the same
            // eight digits.
            output =
                string.Concat(
                    output, string.Concat("0x0", Convert.ToString((int)dregister_address, 16).ToUpper().PadLeft(8, '0')));
            output = string.Concat(output, "))&");
            // Shifts the mask onto the field and keeps only bits dbitOffset through dbitOffset +
            // dbitWidth - 1, so mask bits wider than the field are dropped. A field that reaches
            // bit 63 keeps every upper bit, since a shift by 64 would wrap to a shift by 0.
            i_mask_buff =
                ((dbitWidth + dbitOffset >= 64) ? ulong.MaxValue : (1ul << (int)(dbitWidth + dbitOffset)) - 1) &
                ((ulong)i_mask << (int)dbitOffset) &
                ~((1ul << (int)dbitOffset) - 1);
            // Unlike the mask, the value is only shifted onto the field and not trimmed to the
            // field width.
            i_value_buff = (ulong)i_value << (int)dbitOffset;
            // A result whose upper 32 bits are zero prints as eight hex digits, anything larger as
            // sixteen, in both cases after "0x0".
            if ((i_mask_buff & 0xFFFFFFFF00000000) != 0uL)
            {
                output = string.Concat(output, string.Concat("0x0", Convert.ToString((long)i_mask_buff, 16).ToUpper().PadLeft(16, '0')));
            }
            else
            {
                output = string.Concat(output, string.Concat("0x0", Convert.ToString((int)i_mask_buff, 16).ToUpper().PadLeft(8, '0')));
            }
            output = string.Concat(output, ")==");
            if ((i_value_buff & 0xFFFFFFFF00000000) != 0uL)
            {
                output = string.Concat(output, string.Concat("0x0", Convert.ToString((long)i_value_buff, 16).ToUpper().PadLeft(16, '0')));
                return;
            }
            output = string.Concat(output, string.Concat("0x0", Convert.ToString((int)i_value_buff, 16).ToUpper().PadLeft(8, '0')));
        }

        /// <summary>
        /// The five strings go through temporary arrays and are written back. When a string in
        /// right is null, this side becomes string.Empty if it held text, and otherwise stays null
        /// or empty as it was. Numbers and location are copied directly.
        /// </summary>
        public SpiritDependency op_Assign(SpiritDependency right)
        {
            var rightStrings =
                new[] {right.registerRef, right.fieldRef, right.value, right.mask, right.output};
            var strings = new[] {registerRef, fieldRef, value, mask, output};
            int i = 0;
            do
            {
                if (rightStrings[i] != null)
                {
                    if (string.IsNullOrEmpty(strings[i]))
                    {
                        strings[i] = "";
                    }
                    strings[i] = rightStrings[i];
                }
                else if (!string.IsNullOrEmpty(strings[i]))
                {
                    strings[i] = string.Empty;
                }
                i++;
            } while (i < 5);
            registerRef = strings[0];
            fieldRef = strings[1];
            value = strings[2];
            mask = strings[3];
            output = strings[4];
            i_value = right.i_value;
            i_mask = right.i_mask;
            dregister_address = right.dregister_address;
            dregister_size = right.dregister_size;
            dbitOffset = right.dbitOffset;
            dbitWidth = right.dbitWidth;
            my_line = right.my_line;
            my_position = right.my_position;
            return this;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
