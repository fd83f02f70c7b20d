/*
 * Holds the settings of one conversion run and drives the run. The constructor copies every option
 * into public fields. CompileBuildCreatePerfile then runs these stages in order: interpretation,
 * memory-map compilation, register-dependency compilation, build, alignment and output creation.
 * Each step reports through the shared BackgroundWorker, which must be assigned before the run
 * because the constructor leaves it unset. FindRegister resolves a register name and records each
 * hit in a match list, so a later lookup of the same name is answered from that list. Dispose
 * releases the XML content and memory-map lists.
 */
using System;
using System.ComponentModel;

namespace parser
{
    // Summary:
    //     <para>Class to organize community variables</para>
    internal partial class ParserCore : IDisposable
    {
        // Summary:
        //     <para>Parser</para>
        public string filename;
        public string componentName;
        public string baseAddress;
        public string groupPrefix;
        public string baseAddressFromXML;
        public int treeOpen;
        public int columns;
        public int decreaseColumns;
        public int lineLenght;
        
        // To get bitields from forms
        public int bitfield1;
        public int bitfield2;
        public int bitfield3;
        public int bitfield4;
        public int bitfield5;

        // User Specified Array Element Limit (for use with Array parser mode)
        public int arrayLimit;
        public int arrayLimitEnable;
        
        public bool allowByte;
        public bool allowWord;
        public bool allowTbyte;
        public bool allowLong;

        public int insteadByte;
        public int insteadWord;
        public int insteadTbyte;
        public int insteadLong;

        public bool allowGeneratingPhFiles;
        public bool setBaseAddressingInPhFile;

        /// <summary>
        /// Chooses between phfile and perfile wording in the progress messages of
        /// CompileBuildCreatePerfile. The constructor does not set it, so it is false until
        /// assigned.
        /// </summary>
        public bool phFileInProgress;
        // Summary:
        //     <para>Object class type</para>
        public XmlContentList XMLContent;
        /// <summary>
        /// Starts as null in the constructor, unlike XMLContent, so code reading it must expect
        /// null until a list is assigned.
        /// </summary>
        public SpiritMemoryMapList MemoryMaps;

        // Summary:
        //     <para>Interpret</para>
        public string output;

        // Summary:
        //     <para>To report worker</para>
        public BackgroundWorker worker;
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public DoWorkEventArgs e;

        // Summary:
        //     <para>Constructor</para>
        public ParserCore(string para_filename, string para_componentName, string para_baseAddress, string para_groupPrefix, int para_treeOpen, int para_columns, int para_decreaseColumns, int para_lineLenght, int para_bitfield1, int para_bitfield2, int para_bitfield3, int para_bitfield4, int para_bitfield5, int para_arrayLimit, int para_arrayLimitEnable, bool para_allowByte, bool para_allowWord, bool para_allowTbyte, bool para_allowLong, int para_insteadByte, int para_insteadWord, int para_insteadTbyte, int para_insteadLong, bool para_allowGeneratingPhFiles, bool para_setBaseAddressingInPhFile)
        {
            filename = para_filename;
            componentName = para_componentName;
            baseAddress = para_baseAddress;
            groupPrefix = para_groupPrefix;
            treeOpen = para_treeOpen;
            columns = para_columns;
            decreaseColumns = para_decreaseColumns;
            lineLenght = para_lineLenght;
            bitfield1 = para_bitfield1;
            bitfield2 = para_bitfield2;
            bitfield3 = para_bitfield3;
            bitfield4 = para_bitfield4;
            bitfield5 = para_bitfield5;
            
            arrayLimit = para_arrayLimit;
            arrayLimitEnable = para_arrayLimitEnable;

            allowByte = para_allowByte;
            allowWord = para_allowWord;
            allowTbyte = para_allowTbyte;
            allowLong = para_allowLong;

            insteadByte = para_insteadByte;
            insteadWord = para_insteadWord;
            insteadTbyte = para_insteadTbyte;
            insteadLong = para_insteadLong;

            allowGeneratingPhFiles = para_allowGeneratingPhFiles;
            setBaseAddressingInPhFile = para_setBaseAddressingInPhFile;

            // XMLContent begins as an empty list, while output and MemoryMaps begin null.
            output = null;
            XMLContent = new XmlContentList();
            MemoryMaps = null;
        }

        // Summary:
        //     <para>Destructor</para>
        private void DisposeManaged()
        {
            // Each list is disposed and then set to null, so a second Dispose call finds nothing
            // left to release.
            if(XMLContent != null)
            {
                XMLContent.Dispose();
                XMLContent = null;
            }
            
            if(MemoryMaps != null)
            {
                MemoryMaps.Dispose();
                MemoryMaps = null;
            }
            
            if (this.output != null)
            {
                output = null;
            }
        }
        
        // Summary:
        //     <para>Compile/Build/Create perfile</para>
        public int CompileBuildCreatePerfile()
        {
            // Progress code 2 carries the file name and code 3 carries a status line. The worker
            // must be non-null here or the call throws NullReferenceException.
            worker.ReportProgress(2, filename);
            worker.ReportProgress(3, "Interpreting...");
            // Each of the first four stages catches only its own exception type and returns 1, so
            // no later stage runs after a failed one. An exception of any other type propagates to
            // the caller.
            try
            {
                this.InterpretXMLContent();
            }
            catch (InterpretXMLContentException)
            {
                worker.ReportProgress(3, "Interpretation failed.");
                return 1;
            }
            worker.ReportProgress(3, "Compiling...");
            try
            {
                this.CompileMemoryMaps();
            }
            catch (CompileException)
            {
                worker.ReportProgress(3, "Compilation failed.");
                return 1;
            }
            worker.ReportProgress(3, "Compiling registers dependency...");
            try
            {
                this.CompileRegistersDependencyInMemoryMaps();
            }
            catch (CompileRegistersDependencyInMemoryMapsException)
            {
                worker.ReportProgress(3, "Compilation of registers\' dependency failed.");
                return 1;
            }
            if (this.phFileInProgress)
            {
                worker.ReportProgress(3, "Building phfile...");
            }
            else
            {
                worker.ReportProgress(3, "Building perfile...");
            }
            try
            {
                this.BuildPerfile();
            }
            catch (BuildException ex)
            {
                // A BuildException that carries a message gets it appended to the status line,
                // e.g. "Perfile generating failed. " followed by the message. Without a message, a
                // generic building-failed line is reported.
                if (ex.message != null)
                {
                    if (this.phFileInProgress)
                    {
                        worker.ReportProgress(3, "Phfile generating failed. " + ex.message);
                    }
                    else
                    {
                        worker.ReportProgress(3, "Perfile generating failed. " + ex.message);
                    }
                }
                else if (this.phFileInProgress)
                {
                    worker.ReportProgress(3, "Phfile building failed.");
                }
                else
                {
                    worker.ReportProgress(3, "Perfile building failed.");
                }
                return 1;
            }
            if (this.phFileInProgress)
            {
                worker.ReportProgress(3, "Aligning phfile...");
            }
            else
            {
                worker.ReportProgress(3, "Aligning perfile...");
            }
            // Alignment and output creation are not inside try blocks, so an exception from either
            // propagates instead of producing return code 1.
            this.AlignPerfile();
            if (this.phFileInProgress)
            {
                worker.ReportProgress(3, "Creating output phfile...");
            }
            else
            {
                worker.ReportProgress(3, "Creating output perfile...");
            }
            this.CreateOutputPerfile();
            // 0 means every stage ran, while 1 comes from any caught stage failure.
            return 0;
        }

        // Summary:
        //     <para>Find register</para>
        public SpiritRegister FindRegister(SpiritRegisterList registers, RegisterMatchList matches, string name)
        {
            RegisterMatch match;

            // First pass: a name matched on an earlier call is answered from the matches list
            // without scanning the full register list.
            for (int index = 0; index < matches.element_count; index++)
            {
                if (String.Compare(name, matches.Element(index).name) == 0)
                {
                    return matches.Element(index)._register;
                }
            }

            // Second pass: the first register whose name compares equal is added to matches, so a
            // repeat call with the same name stops in the first loop. With duplicate register
            // names, only the first one is ever returned.
            for (int index = 0; index < registers.element_count; index++)
            {
                if (String.Compare(name, registers.Element(index).name) == 0)
                {
                    SpiritRegister _register = registers.Element(index);
                    match = new RegisterMatch(ref name, _register);
                    matches.ElementAdd(match);

                    return registers.Element(index);
                }
            }

            // Returns null when neither list contains the name, so callers must check for it.
            return null;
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
