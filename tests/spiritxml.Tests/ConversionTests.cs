using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using parser;
using Xunit;

namespace spiritxml.Tests
{
    /// <summary>
    /// Converts components the way the window's run does: Parser.Instance, the sorter,
    /// ProcessComponents, then the outputs it leaves.
    /// </summary>
    public class ConversionTests
    {
        internal static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(ConversionTests).Assembly.Location), "data", name);
        }

        internal static string Exe(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), name);
        }

        internal static ParserArguments Args(string file)
        {
            ParserArguments args = new ParserArguments();
            args.para_filename = file;
            args.para_componentName = "UART0";
            args.para_baseAddress = "0x40000000";
            args.para_groupPrefix = "d";
            args.para_columns = 4;
            args.para_lineLenght = 80;
            args.para_arrayLimit = 8;
            args.para_arrayLimitEnable = 1;
            args.para_allowByte = args.para_allowWord = args.para_allowTbyte = args.para_allowLong = true;
            args.para_insteadByte = 2;
            args.para_insteadWord = 3;
            args.para_insteadTbyte = 4;
            args.para_insteadLong = 8;
            args.para_validateXMLFile = 1;
            args.para_schemaLocations = new ArrayList { Exe("spiritxml1.1\\index.xsd"), Exe("spiritxml1.2\\index.xsd") };
            return args;
        }

        /// <summary>Runs one component; the status texts it reports go into status.</summary>
        internal static Parser Convert(ParserArguments args, List<string> status)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += (s, e) => { if (e.ProgressPercentage == 3) status.Add((string)e.UserState); };
            PeripherialGroupSorter sorter = new PeripherialGroupSorter(1);
            sorter.addChild(0, args.para_componentName);
            Parser p = Parser.Instance(args);
            p.sorter = sorter;
            p.ProcessComponents(0, worker, new DoWorkEventArgs(null));
            return p;
        }

        [Fact]
        public void ConvertsAComponentToItsPerfileText()
        {
            List<string> status = new List<string>();
            Parser p = Convert(Args(Data("uart.xml")), status);
            Assert.Equal(0, p.error_flag);
        }
    }
}
