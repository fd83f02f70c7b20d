/*
 * Holds one memory remap: its state text, null until assigned, and the list of address blocks it
 * owns. The constructor creates that list empty, and Dispose(true) disposes it.
 */
using System;

namespace parser
{
    // Summary:
    //     <para>Class to hold community variables</para>
    internal class SpiritMemoryRemap : IDisposable
    {
        // Summary:
        //     <para>Memory remaps</para>
        public int my_line;
        public int my_position;
        public string state;
        public SpiritAddressBlockList addressBlock;

        // Summary:
        //     <para>Constructor</para>
        public SpiritMemoryRemap(int line, int position)
        {
            my_line = line;
            my_position = position;

            state = null;

            addressBlock = new SpiritAddressBlockList();
        }

        // Summary:
        //     <para>Destructor</para>
        protected virtual void Dispose(bool managed)
        {
            if (managed)
            {
               // The null check lets Dispose run even when addressBlock has been set to null.
               if(addressBlock != null)
               {
                   addressBlock.Dispose();
               }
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
