using System;

namespace parser
{
    /// <summary>
    /// One bit field of a register: its attributes as text, their compiled i_ forms, and its value
    /// list. The two lists and i_bitfield belong to this instance only when it is built by the
    /// (line, position) or default constructor.
    /// </summary>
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
        public int[] i_bitfield;
        public int max_value_lenght;
        public string output_left;
        public string output_right;


        /// <summary>
        /// A shallow copy. The attribute list, value list and i_bitfield array are shared with
        /// objSpiritField, so disposing either field disposes the lists the other still holds.
        /// </summary>
        public SpiritField(ref SpiritField objSpiritField)
        {
            SpiritField spiritField = objSpiritField;
            my_line = spiritField.my_line;
            my_position = spiritField.my_position;
            name = spiritField.name;
            original_name = spiritField.original_name;
            bitOffset = spiritField.bitOffset;
            bitWidth = spiritField.bitWidth;
            bitWidthAttributes = spiritField.bitWidthAttributes;
            access = spiritField.access;
            description = spiritField.description;
            values = spiritField.values;
            i_bitOffset = spiritField.i_bitOffset;
            i_bitWidth = spiritField.i_bitWidth;
            i_access = spiritField.i_access;
            i_bitfield = spiritField.i_bitfield;
            max_value_lenght = spiritField.max_value_lenght;
            output_left = spiritField.output_left;
            output_right = spiritField.output_right;
        }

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
            // op_Assign writes five entries into this array, so it must keep at least that length.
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
        /// Disposes both lists, which may be shared with other fields, and drops i_bitfield. The
        /// list references themselves stay set.
        /// </summary>
        private void ReleaseMembers()
        {
            SpiritAttributeList spiritAttributeList = bitWidthAttributes;
            if (spiritAttributeList != null)
            {
                spiritAttributeList.Dispose();
            }
            SpiritValueList spiritValueList = values;
            if (spiritValueList != null)
            {
                spiritValueList.Dispose();
            }
            if (i_bitfield != null)
            {
                i_bitfield = null;
            }
        }

        /// <summary>
        /// Copies strings, numbers, line and position from right and returns this. A null string in
        /// right gives null here.
        /// </summary>
        public SpiritField op_Assign(SpiritField right)
        {
            string[] strArrays =
                new[]
                    {
                        right.name, right.original_name, right.bitOffset, right.bitWidth, right.access, right.description,
                        right.output_left, right.output_right
                    };
            string[] value1 = new[] {name, original_name, bitOffset, bitWidth, access, description, output_left, output_right};
            for (int i = 0; i < 8; i++)
            {
                if (strArrays[i] != null)
                {
                    if (value1[i] == null)
                    {
                        value1[i] = "";
                    }
                    value1[i] = strArrays[i];
                }
                else if (value1[i] != null)
                {
                    value1[i] = null;
                }
            }
            name = value1[0];
            original_name = value1[1];
            bitOffset = value1[2];
            bitWidth = value1[3];
            access = value1[4];
            description = value1[5];
            output_left = value1[6];
            output_right = value1[7];
            i_bitOffset = right.i_bitOffset;
            i_bitWidth = right.i_bitWidth;
            i_access = right.i_access;
            max_value_lenght = right.max_value_lenght;
            // Both fields' i_bitfield must be non-null and hold five entries. After Dispose it is
            // null, and this copy throws.
            int[] numArray = i_bitfield;
            numArray[0] = right.i_bitfield[0];
            numArray[1] = right.i_bitfield[1];
            numArray[2] = right.i_bitfield[2];
            numArray[3] = right.i_bitfield[3];
            numArray[4] = right.i_bitfield[4];
            // After this the lists are the same objects as right's, not copies, so disposing one
            // field affects the other. A null list in right disposes this field's list and leaves
            // null.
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

        protected virtual void Dispose(bool c)
        {
            if (c)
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
