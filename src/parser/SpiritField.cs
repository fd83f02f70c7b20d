/*
 * Holds one register bit field: textual offset, width, access and description, a list of width
 * attributes, a list of named values, numeric i_ forms and two output strings. The copy
 * constructor shares every reference with its source. op_Assign copies strings, numbers and the
 * five i_bitfield entries by value, but takes over the source's two lists by reference. Disposing
 * a field disposes both lists, including lists it shares with another field.
 */
using System;

namespace parser
{
    internal class SpiritField : IDisposable
    {
        public int my_line;
        public int my_position;
        public string name;
        public string original_name;
        public string bitOffset;
        public string bitWidth;
        public SpiritAttributeList bitWidthAttributes;
        public string access;
        public string description;
        public SpiritValueList values;
        public uint i_bitOffset;
        public uint i_bitWidth;
        public uint i_access;
        /// <summary>
        /// Five-entry array created by the two plain constructors. op_Assign copies exactly five
        /// entries, so both this array and right's must exist and hold at least five.
        /// </summary>
        public int[] i_bitfield;
        public int max_value_lenght;
        public string output_left;
        public string output_right;


        /// <summary>
        /// Makes a shallow copy: the lists and the i_bitfield array are the same objects as in
        /// objSpiritField, so a change made through either field shows in both. The ref parameter
        /// is only read.
        /// </summary>
        public SpiritField(ref SpiritField objSpiritField)
        {
            my_line = objSpiritField.my_line;
            my_position = objSpiritField.my_position;
            name = objSpiritField.name;
            original_name = objSpiritField.original_name;
            bitOffset = objSpiritField.bitOffset;
            bitWidth = objSpiritField.bitWidth;
            bitWidthAttributes = objSpiritField.bitWidthAttributes;
            access = objSpiritField.access;
            description = objSpiritField.description;
            values = objSpiritField.values;
            i_bitOffset = objSpiritField.i_bitOffset;
            i_bitWidth = objSpiritField.i_bitWidth;
            i_access = objSpiritField.i_access;
            i_bitfield = objSpiritField.i_bitfield;
            max_value_lenght = objSpiritField.max_value_lenght;
            output_left = objSpiritField.output_left;
            output_right = objSpiritField.output_right;
        }

        /// <summary>
        /// Starts with empty lists and a zeroed five-entry i_bitfield. The numeric i_ members keep
        /// their default of 0.
        /// </summary>
        public SpiritField(int line, int position)
        {
            my_line = line;
            my_position = position;
            name = null;
            bitOffset = null;
            bitWidth = null;
            access = null;
            description = null;
            bitWidthAttributes = new SpiritAttributeList();
            values = new SpiritValueList();
            output_left = null;
            output_right = null;
            original_name = null;
            max_value_lenght = 0;
            i_bitfield = new int[5];
        }

        public SpiritField()
        {
            my_line = 0;
            my_position = 0;
            name = null;
            bitOffset = null;
            bitWidth = null;
            access = null;
            description = null;
            bitWidthAttributes = new SpiritAttributeList();
            values = new SpiritValueList();
            output_left = null;
            output_right = null;
            original_name = null;
            max_value_lenght = 0;
            i_bitfield = new int[5];
        }

        /// <summary>
        /// Both lists are disposed but their references are left in place. Only the i_bitfield
        /// reference is dropped.
        /// </summary>
        private void ReleaseMembers()
        {
            if (bitWidthAttributes != null)
            {
                bitWidthAttributes.Dispose();
            }
            if (values != null)
            {
                values.Dispose();
            }
            if (i_bitfield != null)
            {
                i_bitfield = null;
            }
        }

        /// <summary>
        /// Strings, numbers and location are copied by value. A null string in right makes the
        /// matching string here null.
        /// </summary>
        public SpiritField op_Assign(SpiritField right)
        {
            string[] rightStrings =
                new[]
                    {
                        right.name, right.original_name, right.bitOffset, right.bitWidth, right.access, right.description,
                        right.output_left, right.output_right
                    };
            string[] strings = new[] {name, original_name, bitOffset, bitWidth, access, description, output_left, output_right};
            for (int i = 0; i < 8; i++)
            {
                if (rightStrings[i] != null)
                {
                    if (strings[i] == null)
                    {
                        strings[i] = "";
                    }
                    strings[i] = rightStrings[i];
                }
                else if (strings[i] != null)
                {
                    strings[i] = null;
                }
            }
            name = strings[0];
            original_name = strings[1];
            bitOffset = strings[2];
            bitWidth = strings[3];
            access = strings[4];
            description = strings[5];
            output_left = strings[6];
            output_right = strings[7];
            i_bitOffset = right.i_bitOffset;
            i_bitWidth = right.i_bitWidth;
            i_access = right.i_access;
            max_value_lenght = right.max_value_lenght;
            // Copies into this field's own array rather than sharing right's. It throws if either
            // array is null, which is the state after Dispose.
            i_bitfield[0] = right.i_bitfield[0];
            i_bitfield[1] = right.i_bitfield[1];
            i_bitfield[2] = right.i_bitfield[2];
            i_bitfield[3] = right.i_bitfield[3];
            i_bitfield[4] = right.i_bitfield[4];
            // Unlike the array, each list ends up as the same object as right's. The current list
            // is disposed and dropped only when right's list is null.
            if (right.bitWidthAttributes != null)
            {
                if (bitWidthAttributes == null)
                {
                    bitWidthAttributes = new SpiritAttributeList();
                }
                bitWidthAttributes = right.bitWidthAttributes;
            }
            else if (bitWidthAttributes != null)
            {
                bitWidthAttributes.Dispose();
                bitWidthAttributes = null;
            }
            if (right.values != null)
            {
                if (values == null)
                {
                    values = new SpiritValueList();
                }
                values = right.values;
            }
            else if (values != null)
            {
                values.Dispose();
                values = null;
            }
            my_line = right.my_line;
            my_position = right.my_position;
            return this;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseMembers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
