using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace parser
{
    public partial class Parser : IDisposable
    {
        private Parser(ParserArguments args)
        {
            // String.Copy throws on null, so file name, component name, base address and group
            // prefix must all be set in the arguments.
            filename = String.Copy(args.para_filename);
            componentName = string.Copy(args.para_componentName);
            baseAddress = String.Copy(args.para_baseAddress);
            groupPrefix = String.Copy(args.para_groupPrefix);
            treeOpen = args.para_treeOpen;
            columns = args.para_columns;
            decreaseColumns = args.para_decreaseColumns;
            lineLenght = args.para_lineLenght;
            end_flag = 0;
            error_flag = 0;
            bitfield1 = args.para_bitfield1;
            bitfield2 = args.para_bitfield2;
            bitfield3 = args.para_bitfield3;
            bitfield4 = args.para_bitfield4;
            bitfield5 = args.para_bitfield5;
            allowByte = args.para_allowByte;
            allowWord = args.para_allowWord;
            allowTbyte = args.para_allowTbyte;
            allowLong = args.para_allowLong;
            insteadByte = args.para_insteadByte;
            insteadWord = args.para_insteadWord;
            insteadTbyte = args.para_insteadTbyte;
            insteadLong = args.para_insteadLong;
            allowGeneratingPhFiles = args.para_allowGeneratingPhFiles;
            setBaseAddressingInPhFile = args.para_setBaseAddressingInPhFile;
            arrayLimit = args.para_arrayLimit;
            arrayLimitEnable = args.para_arrayLimitEnable;
            output = "";
            access_xsd_schema_from_internet = args.para_access_xsd_schema_from_internet;
            schemaLocations = args.para_schemaLocations;
            m_validateXMLFile = args.para_validateXMLFile;
        }

        private Parser(Parser c)
        {
        }

        private void Initialize() 
        {
        }

        /// <summary>
        /// With non-null args the current instance is disposed and replaced by a fresh one built
        /// from them. With null args the current instance is returned unchanged, which is null if
        /// none was ever created.
        /// </summary>
        public static Parser Instance(ParserArguments args)
        {
            if (args != null)
            {
                if (_instance != null)
                    _instance.Dispose();

                _instance = new Parser(args);
                _instanceIsNull = false;
            }

            return _instance;
        }

        /// <summary>
        /// The instance is disposed but stays referenced, so a later Instance(null) still returns
        /// it.
        /// </summary>
        public static void DestroyInstance()
        {
            if (_instance != null)
                _instance.Dispose();
        }

        public static void ValidationHandler(object pSender, ValidationEventArgs pe)
        {
            // Keyref failures are let through; any other schema message marks the shared instance
            // as failed and aborts the read by throwing. This relies on _instance having been
            // created first.
            if (!Regex.IsMatch(pe.Message, "^The key sequence '[^']*' in Keyref fails to refer to some key[.].*$"))
            {
                _instance.validation_error = 1;
                throw new InvalidOperationException("ERROR: " + pe.Message);
            }
        }

        /// <summary>
        /// Returns a NUL-terminated byte copy in memory from Helpers.Allocate, sized Length + 1. For
        /// example, "AB" becomes 3 bytes: 'A', 'B', 0. Each char is cast to one byte, so only
        /// single-byte characters come through unchanged.
        /// </summary>
        unsafe public sbyte* String_to_char(string txt)
        {
            int count;
            // Convert the string to a character array
            char[] buf = txt.ToCharArray();
            // Alloc the memory
            sbyte* pData = (sbyte*)Helpers.Allocate((uint)buf.Length + 1);

            // Write the array into the allocated memory + terminate the char array
            for (count = 0; count < buf.Length; count++)
                pData[count] = (sbyte)buf[count];

            pData[count] = (sbyte)'\0';
            return pData;
        }

        #region ProcessComponents
        /// <summary>
        /// Settings are read from the shared instance, and results, flags and end_flag are written
        /// back to it for the caller to poll.
        /// </summary>
        public void ProcessComponents(int componentNumber, BackgroundWorker worker, DoWorkEventArgs e)
        {
            Parser p = _instance;

            // first compile and build .per file:
            ParserCore core = new ParserCore(p.filename, p.componentName, p.baseAddress, p.groupPrefix, p.treeOpen, p.columns, p.decreaseColumns, p.lineLenght,
                p.bitfield1, p.bitfield2, p.bitfield3, p.bitfield4, p.bitfield5, p.arrayLimit, p.arrayLimitEnable,
                p.allowByte, p.allowWord, p.allowTbyte, p.allowLong, p.insteadByte, p.insteadWord, p.insteadTbyte, p.insteadLong,
                p.allowGeneratingPhFiles, true);

            core.worker = worker;
            core.e = e;

            p.ReadXML(core.XMLContent, worker);

            // ValidationHandler, or ReadXML when the file cannot be read, sets validation_error; a
            // new instance starts at 0 by field default.
            if (p.validation_error != 0)
            {
                p.output = String.Empty;
                if (core != null)
                    core.Dispose();
                p.error_flag = 1;
                // As below, end_flag comes last, so a poller never sees it before error_flag.
                p.end_flag = 1;
            }
            else
            {
                // The first pass builds the .per text.
                core.phFileInProgress = false;
                int retVal = core.CompileBuildCreatePerfile();
                if (0 != retVal)
                {
                    p.output = String.Empty;
                    p.error_flag = 1;
                }
                else
                {
                    // sorter is not set by the constructor, so it must be assigned before a
                    // successful compile reaches this line.
                    p.output = sorter.checkAndInsertParentTree(componentNumber, core.output);
                    // Get's "raw" data for the .p files.
                    p.p_file_output = sorter.checkAndInsertParentTreeForPFile(componentNumber, this.groupPrefix, core.baseAddressFromXML, componentName);

                }

                // Create the .ph file, in case the user selected this option.
                // This branch runs whether or not the .per compile succeeded. If base addressing
                // is wanted in the .ph file, the .per output is reused as is; otherwise a second
                // pass is compiled with base addressing switched off.
                if (p.allowGeneratingPhFiles && p.setBaseAddressingInPhFile)
                {
                    // if the .per has baseAddress 0h included, then the .ph file
                    // can use the .per file directly
                    p.ph_file_output = core.output;
                }
                else if (p.allowGeneratingPhFiles)
                {
                    core.setBaseAddressingInPhFile = false;
                    core.phFileInProgress = true;
                    if (0 != core.CompileBuildCreatePerfile())
                    {
                        p.ph_file_output = null;
                        // A .ph failure is reported in error_flag_ph and leaves error_flag and the
                        // .per output as they were.
                        p.error_flag_ph = 1;
                    }
                    else
                    {
                        p.ph_file_output = core.output;
                    }
                }

                if (core != null) core.Dispose();

                // end_flag is set last so all outputs are in place once it reads 1.
                p.end_flag = 1;
            }
        }
        #endregion

        #region dispose
        public string GetPhFilenameWithDir(string outputFile, string componentName)
        {
            // combine path + components.ph
            string deineDatei = Path.Combine(Path.GetDirectoryName(outputFile), componentName);
            deineDatei += ".ph";
            return deineDatei;
        }

        public string filename;
        public string componentName;
        public string baseAddress;
        public string groupPrefix;
        public int treeOpen, columns, decreaseColumns, lineLenght;
        public int bitfield1, bitfield2, bitfield3, bitfield4, bitfield5;
        public bool allowByte, allowWord, allowTbyte, allowLong;
        public int insteadByte, insteadWord, insteadTbyte, insteadLong;
        public int arrayLimit;
        public int arrayLimitEnable;
        public bool allowGeneratingPhFiles;
        public bool setBaseAddressingInPhFile;
        public int access_xsd_schema_from_internet;
        public ArrayList schemaLocations;
        public int m_validateXMLFile;
        private static Parser _instance = null;
        private static Boolean _instanceIsNull = true;

        public PeripherialGroupSorter sorter;

        public int end_flag;
        public int error_flag;
        public int validation_error;
        public int error_flag_ph;

        public string output;
        public string p_file_output;
        public string ph_file_output;

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
