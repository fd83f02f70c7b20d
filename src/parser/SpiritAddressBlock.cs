/*
 * Holds one address block. It keeps the raw text values (base address, bit offset, range, width,
 * usage, volatility, access), attribute lists for the block and for four of those values, uint
 * copies of the numeric values, its registers, and text buffers used when building output. The
 * constructor records the line and position it is given, leaves every text value null and creates
 * empty lists. Code reading the strings must therefore expect null, while the lists can be used at
 * once. Dispose(true) releases the attribute lists and the register list.
 */
using System;

namespace parser
{
    // Summary:
    //     <para>Class to hold community variables</para>
    internal class SpiritAddressBlock : IDisposable
    {
        // Summary:
        //     <para>Address block</para>
        public int my_line;
        public int my_position;
        public SpiritAttributeList attributes;
        public string baseAddress;
        public string bitOffset;
        public SpiritAttributeList baseAddressAttributes;
        public SpiritAttributeList bitOffsetAttributes;
        public string range;
        public string width;
        public SpiritAttributeList rangeAttributes;
        public SpiritAttributeList widthAttributes;
        public string usage;
        public string _volatile;
        public string access;
        public SpiritRegisterList registers;

        // Summary:
        //     <para>To hold the value in integer</para>
        public uint i_baseAddress;
        public uint i_bitOffset;
        public uint i_width;
        public uint i_range;
        public uint i_usage;
        public uint i_access;

        // Summary:
        //     <para>To build output string</para>
        public string output;
        public string textline;
        
        // Summary:
        //     <para>Constructor</para>
        public SpiritAddressBlock(int line, int position)
        {
            my_line = line;
            my_position = position;

            baseAddress = null;
            bitOffset = null;
            range = null;
            width = null;
            usage = null;
            _volatile = null;
            access = null;

            attributes = new SpiritAttributeList();
            
            baseAddressAttributes = new SpiritAttributeList();
            bitOffsetAttributes = new SpiritAttributeList();
            rangeAttributes = new SpiritAttributeList();
            widthAttributes = new SpiritAttributeList();

            registers = new SpiritRegisterList();

            // output and textline start empty rather than null, so text can be appended to them
            // directly.
            output = "";
            textline = "";
        }

        // Summary:
        //     <para>Destructor</para>
        private void DisposeManaged()
        {
            // Each list is checked for null before disposing, so a field that has been set to null
            // is skipped.
            if(attributes != null)
            {
                attributes.Dispose();

            }
            if(baseAddressAttributes != null)
            {
                baseAddressAttributes.Dispose();

            }
            if(bitOffsetAttributes != null)
            {
                bitOffsetAttributes.Dispose();

            }
            if(rangeAttributes != null)
            {
                rangeAttributes.Dispose();

            }
            if(widthAttributes != null)
            {
                widthAttributes.Dispose();

            }
            if(registers != null)
            {
                registers.Dispose();
            }
        }
        
        // Summary:
        //     <para>Destructor</para>
        protected virtual void Dispose(bool managed)
        {
            if (managed)
            {
                this.DisposeManaged();
            }
        }
        
        // Summary:
        //     <para>Destructor</para>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
