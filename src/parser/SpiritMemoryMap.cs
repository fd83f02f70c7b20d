/*
 * Holds one memory map: its name, bitsInLau as text and as uint, and the lists of address blocks
 * and memory remaps it owns. Dispose(true) releases both lists.
 */
using System;

namespace parser
{
    // Summary:
    //     <para>Class to hold community variables</para>
    internal class SpiritMemoryMap : IDisposable
    {
        // Summary:
        //     <para>Memory maps</para>
        public int my_line;
        public int my_position;
        public string name;
        public string bitsInLau;
        public SpiritAddressBlockList addressBlock;
        public SpiritMemoryRemapList memoryRemap;

        // Summary:
        //     <para>To hold the value in integer</para>
        public uint i_bitsInLau;

        // Summary:
        //     <para>Constructor</para>
        public SpiritMemoryMap(int line, int position)
        {
            my_line = line;
            my_position = position;

            name = null;
            bitsInLau = null;

            // Both lists start empty, so they can be filled without null checks.
            addressBlock = new SpiritAddressBlockList();
            memoryRemap = new SpiritMemoryRemapList();
        }

        // Summary:
        //     <para>Destructor</para>
        private void DisposeManaged()
        {
            if (name != null)
            {
                name = null;
            }

            if (bitsInLau != null)
            {
                bitsInLau = null;
            }

            // Lists are disposed and set to null, so a second Dispose call skips them.
            if(addressBlock != null)
            {
                addressBlock.Dispose();
                addressBlock = null;
            }
            
            if(memoryRemap != null)
            {
                memoryRemap.Dispose();
                memoryRemap = null;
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
