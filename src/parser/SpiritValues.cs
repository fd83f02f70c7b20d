/*
 * Holds one named value of a field, with its textual value, name and source location. Compile
 * converts the text into i_value and clears the text, op_Assign copies another instance, and
 * Dispose sets both strings to null.
 */
using System;

namespace parser
{
    internal class SpiritValues : IDisposable
    {
        public int my_line;

        public int my_position;

        public string value;

        public string name;

        public uint i_value;

        public SpiritValues(int line, int position)
        {
            value = null;
            name = null;
            my_line = line;
            my_position = position;
        }

        public SpiritValues()
        {
            value = null;
            name = null;
            my_line = 0;
            my_position = 0;
        }

        /// <summary>
        /// The null checks only skip needless assignments; afterwards both strings are always null.
        /// </summary>
        private void ClearStrings()
        {
            if (value != null)
            {
                value = null;
            }
            if (name != null)
            {
                name = null;
            }
        }

        /// <summary>
        /// A nonzero return from Helpers.convert_SpiritNumberType raises CompileException carrying
        /// this value's location. With no text, i_value becomes 0. Because the text is cleared
        /// after a successful conversion, a second call resets i_value to 0.
        /// </summary>
        public void Compile()
        {
            if (value != null)
            {
                if (Helpers.convert_SpiritNumberType(value, ref i_value) != 0)
                {
                    throw new CompileException("Error converting value", "value", my_line, my_position);
                }
                value = null;
            }
            else
            {
                i_value = 0;
            }
        }

        /// <summary>
        /// A null string in right leaves a null or empty string here unchanged and turns any other
        /// text into string.Empty, so the copy can hold an empty string where right holds null.
        /// </summary>
        public SpiritValues op_Assign(SpiritValues right)
        {
            string[] rightStrings = new[] {right.value, right.name};
            string[] strings = new[] {value, name};
            for (int i = 0; i < 2; i++)
            {
                if (rightStrings[i] != null)
                {
                    if (string.IsNullOrEmpty(strings[i]))
                    {
                        strings[i] = string.Empty;
                    }
                    strings[i] = rightStrings[i];
                }
                else if (!string.IsNullOrEmpty(strings[i]))
                {
                    strings[i] = string.Empty;
                }
            }
            value = strings[0];
            name = strings[1];
            i_value = right.i_value;
            my_line = right.my_line;
            my_position = right.my_position;
            return this;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearStrings();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
