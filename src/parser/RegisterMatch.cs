using System;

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
        protected virtual void Dispose(bool managed)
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
