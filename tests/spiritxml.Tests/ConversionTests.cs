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
            // Data files are looked up in a "data" folder beside the test assembly, so they must
            // be copied to the build output.
            return Path.Combine(Path.GetDirectoryName(typeof(ConversionTests).Assembly.Location), "data", name);
        }

        internal static string Exe(string name)
        {
            // This resolves against the directory of the assembly that holds Form1, where the
            // bundled schema folders are.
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
            // Both bundled schema indexes are listed.
            args.para_schemaLocations = new ArrayList { Exe("spiritxml1.1\\index.xsd"), Exe("spiritxml1.2\\index.xsd") };
            return args;
        }

        /// <summary>Runs one component; the status texts it reports go into status.</summary>
        internal static Parser Convert(ParserArguments args, List<string> status)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // Only reports with percentage 3 carry a status text; every other report is ignored.
            worker.ProgressChanged += (s, e) => { if (e.ProgressPercentage == 3) status.Add((string)e.UserState); };
            // One group holding the component at index 0, which is the index ProcessComponents is
            // called with below.
            PeripherialGroupSorter sorter = new PeripherialGroupSorter(1);
            sorter.addChild(0, args.para_componentName);
            Parser p = Parser.Instance(args);
            p.sorter = sorter;
            // The worker is never started: ProcessComponents runs on the test thread and only
            // reports progress through it.
            p.ProcessComponents(0, worker, new DoWorkEventArgs(null));
            return p;
        }

        [Fact]
        public void ConvertsAComponentToItsPerfileText()
        {
            List<string> status = new List<string>();
            Parser p = Convert(Args(Data("uart.xml")), status);
            Assert.Equal(0, p.error_flag);
            // The last status is the last stage reached, so a clean run ends on the perfile stage.
            Assert.Equal("Creating output perfile...", status[status.Count - 1]);
            Assert.Equal(
                "tree \"UART0\"\r\n" +
                "  base d:0x40001000\r\n" +
                "  width 7.\r\n" +
                "  group.long 0x04++0x03\r\n" +
                "  line.long 0x04               \"CTRL,Control register\"\r\n" +
                "  bitfld.long 0x04 0.          \" EN ,Enable\" \"Disabled,Enabled\"\r\n" +
                "  bitfld.long 0x04 1.--2.      \" MODE ,Mode\" \"0,1,2,3\"\r\n" +
                "  hexmask.long 0x04 8.--15. 1. \" DIV ,Divider\"\r\n" +
                "  if ((data.long(d:0x040001004))&0x000000001)==0x000000001\r\n" +
                "  rgroup.word 0x08++0x01\r\n" +
                "  line.word 0x08 \"STAT,STAT\"\r\n" +
                "  endif\r\n" +
                "  group.byte 0x10++0x00\r\n" +
                "  line.byte 0x10 \"BUF[0],BUF\"\r\n" +
                "  group.byte 0x11++0x00\r\n" +
                "  line.byte 0x11 \"BUF[1],BUF\"\r\n" +
                "  button \"FIFO\" \"data.dump d:0x40001020++0x3F\"\r\n" +
                "  tree \"debug\"\r\n" +
                "    wgroup.long 0x100++0x03\r\n" +
                "    line.long 0x100 \"DBG,DBG\"\r\n" +
                "  tree.end\r\n" +
                "tree.end\r\n\r\n", p.output);
            // The .p text only names the component, its base and the .ph file to include.
            Assert.Equal("tree \"UART0\"\r\n    base d:0x40001000\r\n    %include UART0.ph\r\ntree.end\r\n\r\n", p.p_file_output);

            // a dependency on a whole 64-bit register keeps its mask
            string quad = Variant("<spirit:fieldRef>EN</spirit:fieldRef>", "");
            // The copy's 32-bit register size becomes 64, so the dependency test reads the
            // register as a quad.
            File.WriteAllText(quad, File.ReadAllText(quad).Replace("<spirit:size>32<", "<spirit:size>64<"));
            Assert.Contains("if ((data.quad(d:0x040001004))&0x000000001)==0x000000001\r\n", Convert(Args(quad), status).output);
        }

        [Fact]
        public void LayoutOptionsChangeTheOutput()
        {
            // The changed bit width shows in the width line, 7. becoming 9.
            ParserArguments args = Args(Variant("<spirit:bitWidth>8<", "<spirit:bitWidth>4<"));
            args.para_treeOpen = 1;
            args.para_columns = 2;
            // These show MODE's values in binary, "00,01,10,11", and DIV's 4-bit values as hex
            // digits 0 to F.
            args.para_bitfield2 = 2;
            args.para_bitfield4 = 1;
            // With no array limit, FIFO is written element by element instead of as a dump button.
            // Its last element is at 0x20 + 15 × 4 = 0x5C, matching the 64-byte dump range 0x3F.
            args.para_arrayLimitEnable = 0;
            // With long access disallowed, long registers use para_insteadLong, 8 bytes, which is
            // written as group.quad.
            args.para_allowLong = false;
            args.para_allowGeneratingPhFiles = true;
            Parser p = Convert(args, new List<string>());

            Assert.StartsWith("tree.open \"UART0\"\r\n  base d:0x40001000\r\n  width 9.\r\n  group.quad 0x04++0x07\r\n", p.output);
            Assert.Contains("\" MODE ,Mode\" \"00,01,10,11\"\r\n  textline \"         \"\r\n  bitfld.quad 0x04 8.--11.", p.output);
            Assert.Contains("\" DIV ,Divider\" \"0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F\"", p.output);
            Assert.Contains("line.byte 0x10 \"BUF[0],BUF\"", p.output);
            Assert.Contains("line.quad 0x5C \"FIFO[15],FIFO\"", p.output);
            Assert.DoesNotContain("button", p.output);
            // the relative .ph pass: the same text without the base line
            Assert.Equal(p.output.Replace("  base d:0x40001000\r\n", ""), p.ph_file_output);
        }

        [Fact]
        public void DecreasingColumnsKeepsRowsWithinTheLineLength()
        {
            ParserArguments args = Args(Data("uart.xml"));
            args.para_decreaseColumns = 1;
            // At 20 characters no two fields fit in one row, so each bitfield starts a new row
            // after a padding textline.
            args.para_lineLenght = 20;
            Parser p = Convert(args, new List<string>());
            Assert.Contains("\" EN ,Enable\" \"Disabled,Enabled\"\r\n  textline \"       \"\r\n  bitfld.long 0x04 1.--2.", p.output);
            Assert.Contains("\" MODE ,Mode\" \"0,1,2,3\"\r\n  textline \"       \"\r\n  hexmask", p.output);
        }

        /// <summary>Writes uart.xml with one text replaced, for a component that fails.</summary>
        internal static string Variant(string from, string to)
        {
            string text = File.ReadAllText(Data("uart.xml"));
            // Without this check, a replacement that matches nothing would leave a valid file, and
            // a failure test could pass for the wrong reason.
            Assert.Contains(from, text);
            // A unique name per call keeps theory cases and tests from overwriting each other's
            // files.
            string file = Path.Combine(Path.GetTempPath(), "uart-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, text.Replace(from, to));
            return file;
        }

        [Theory]
        [InlineData("<spirit:name>CTRL</spirit:name>", "", "Interpretation failed.")]
        [InlineData("<spirit:addressOffset>0x4<", "<spirit:addressOffset>0xZZ<", "Compilation failed.")]
        [InlineData("<spirit:registerRef>CTRL<", "<spirit:registerRef>NONE<", "Compilation of registers' dependency failed.")]
        [InlineData("<spirit:fieldRef>EN<", "<spirit:fieldRef>NONE<", "Compilation of registers' dependency failed.")]
        [InlineData("<spirit:size>16<", "<spirit:size>12<", "Perfile generating failed. (tag: \"spirit:register\" line: 39 character: 10): Register size 12 is not supported.")]
        public void AFailingStageReportsItsStatusAndFailsTheComponent(string from, string to, string expected)
        {
            ParserArguments args = Args(Variant(from, to));
            // Validation is off so each case reaches the stage it is meant to break instead of
            // stopping at the schema.
            args.para_validateXMLFile = 0;
            List<string> status = new List<string>();
            Parser p = Convert(args, status);
            Assert.Equal(1, p.error_flag);
            // A failed component leaves no output text at all.
            Assert.Equal("", p.output);
            Assert.Equal(expected, status[status.Count - 1]);
        }

        [Fact]
        public void AFileThatBreaksTheSchemaStopsWithTheValidatorsMessage()
        {
            // The unknown element breaks only the schema; the same file converts once validation
            // is off, below.
            string file = Variant("<spirit:range>4k<", "<spirit:bogus/><spirit:range>4k<");
            List<string> status = new List<string>();
            Parser p = Convert(Args(file), status);
            Assert.Equal(1, p.error_flag);
            Assert.Equal(1, p.validation_error);
            Assert.StartsWith("ERROR: ", status[status.Count - 1]);
            Assert.Contains("bogus", status[status.Count - 1]);

            ParserArguments off = Args(file);
            off.para_validateXMLFile = 0;
            Assert.Equal(0, Convert(off, status).error_flag);
        }

        [Fact]
        public void FromTheInternetTheFileIsValidatedAgainstTheSchemaItNames()
        {
            // schemaLocation points at the bundled 1.2 index as a file URI, so fetching "from the
            // internet" resolves to a local file.
            string location = "xmlns:spirit=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1.2\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1.2 " +
                new Uri(Exe("spiritxml1.2/index.xsd")).AbsoluteUri + "\"";
            ParserArguments args = Args(Variant("xmlns:spirit=\"http://www.spiritconsortium.org/XMLSchema/SPIRIT/1.2\"", location));
            args.para_access_xsd_schema_from_internet = 1;
            // With no configured schemas, the file's own schemaLocation is the only source of the
            // schema.
            args.para_schemaLocations = new ArrayList();
            Assert.Equal(0, Convert(args, new List<string>()).error_flag);

            // "lots" is not a valid range value, so the named schema now rejects the file.
            string broken = File.ReadAllText(args.para_filename).Replace("<spirit:range>4k<", "<spirit:range>lots<");
            File.WriteAllText(args.para_filename, broken);
            List<string> status = new List<string>();
            Assert.Equal(1, Convert(args, status).validation_error);
            Assert.Contains("lots", status[status.Count - 1]);
        }
    }
}
