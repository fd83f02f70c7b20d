/*
 * Holds one register: textual offset, size, access, volatility, reset value and description,
 * alongside five lists (two dimension lists, size attributes, dependencies and fields). It also
 * carries numeric i_ forms, layout counters and output strings. The constructor creates all five
 * lists empty, sets strings to null and sets the counters to 0. Dispose disposes each non-null
 * list and touches nothing else.
 */
using System;

namespace parser
{
    internal class SpiritRegister : IDisposable
    {
        public int my_line;
        public int my_position;
        public string name;
        public SpiritRegDimList dims;
        public string addressOffset;
        public string size;
        public string array_space;
        public SpiritAttributeList size_attributes;
        public string _volatile;
        public string access;
        public SpiritDependiencesList dependiences;
        public string resetValue;
        public SpiritFieldList fields;
        public string description;
        public SpiritRegisterDimList i_dims;
        public uint i_addressOffset;
        public uint i_size;
        public uint i_access;
        /// <summary>
        /// The constructor does not set ADDRESS, the numeric i_ members or the other numeric
        /// members, so they start at 0.
        /// </summary>
        public uint ADDRESS;
        public uint i_usage;
        public uint i_bitsInLau;
        public string groupPrefix;
        public int screen_lenght;
        public int array_start;
        public int array_stop;
        public int array_button_enable;
        public string array_header;
        public string output_left;
        public string output_right;

        public SpiritRegister(int line, int position)
        {
            my_line = line;
            my_position = position;
            array_space = null;
            name = null;
            addressOffset = null;
            size = null;
            size_attributes = new SpiritAttributeList();
            _volatile = null;
            access = null;
            resetValue = null;
            description = null;
            groupPrefix = null;
            dims = new SpiritRegDimList();
            dependiences = new SpiritDependiencesList();
            fields = new SpiritFieldList();
            i_dims = new SpiritRegisterDimList();
            output_left = null;
            output_right = null;
            array_header = null;
            screen_lenght = 0;
            array_start = 0;
            array_stop = 0;
            array_button_enable = 0;
        }

        /// <summary>
        /// Disposes the five lists without clearing their references, so they remain reachable
        /// through this register afterwards.
        /// </summary>
        private void ReleaseMembers()
        {
            if (dims != null)
            {
                dims.Dispose();
            }
            if (size_attributes != null)
            {
                size_attributes.Dispose();
            }
            if (dependiences != null)
            {
                dependiences.Dispose();
            }
            if (fields != null)
            {
                fields.Dispose();
            }
            if (i_dims != null)
            {
                i_dims.Dispose();
            }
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
