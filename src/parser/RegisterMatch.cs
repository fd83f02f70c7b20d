using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

namespace parser
{
    // Summary:
    //     <para>Class to hold community variables</para>
    internal class RegisterMatch : IDisposable
    {
        // Summary:
        //     <para>Class that match registers name/type</para>
        public string name;
        /// <summary>
        /// One cached name-to-register pair, filled by FindRegister. The name is only read from the
        /// ref parameter and is stored as given.
        /// </summary>
        public SpiritRegister _register;

        // Summary:
        //     <para>Constructor</para>
        public RegisterMatch(ref string para_name, SpiritRegister para_register)
        {
            name = para_name;
            _register = para_register;
        }

        // Summary:
        //     <para>Destructor</para>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managed)
        {
        }
        
        // Summary:
        //     <para>Destructor</para>
        public void Dispose()
        {
            // Nothing is released here. The register is shared with the list it was found in and
            // is left untouched.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
