/*
 * Holds one name/value pair together with the line and position it was read from. op_Assign copies
 * another instance's strings and location into this one and returns this, so calls can be chained.
 * Dispose has nothing to release.
 */
using System;

namespace parser
{
    internal class SpiritAttribute : IDisposable
    {
        public int my_line;
        public int my_position;
        public string name;
        public string value;

        public SpiritAttribute(int line, int position)
        {
            value = null;
            name = null;
            my_line = line;
            my_position = position;
        }

        public SpiritAttribute()
        {
            name = null;
            value = null;
            my_line = 0;
            my_position = 0;
        }

        /// <summary>
        /// Copies into the existing object instead of replacing the reference, so anything holding
        /// this instance sees the new values. A null string in right makes the matching string here
        /// null. The location fields are copied as well.
        /// </summary>
        public SpiritAttribute op_Assign(SpiritAttribute right)
        {
            if (right.name != null)
            {
                if (name == null)
                {
                    name = "";
                }
                name = right.name;
            }
            else if (name != null)
            {
                name = null;
            }
            if (right.value != null)
            {
                if (value == null)
                {
                    value = "";
                }
                value = right.value;
            }
            else if (value != null)
            {
                value = null;
            }
            my_line = right.my_line;
            my_position = right.my_position;
            return this;
        }

        /// <summary>
        /// Releases nothing, because the class owns only strings and integers.
        /// </summary>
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
