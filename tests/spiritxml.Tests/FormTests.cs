using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Xunit;

namespace spiritxml.Tests
{
    /// <summary>
    /// The window's jobs, run on a real Form1 (under Xvfb where there is no display). Private
    /// members are reached by reflection; no test lets a message box open.
    /// </summary>
    public class FormTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static object Get(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        static object Call(object target, string name, params object[] args)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(Any))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(target, args);
            throw new MissingMethodException(name);
        }

        static void AddComponent(object project, string file, string name, string excluded)
        {
            Call(project, "ComponentAdd", file, name, "0x40000000", "d", excluded, "No", "4", "No", "80",
                "Decimal", "Decimal", "Decimal", "Decimal", "Decimal", "256", "Yes",
                "Yes", "Word", "Yes", "Tbyte", "Yes", "Long", "Yes", "Quad");
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "spiritxml-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void NewWindowHoldsACleanProjectWithTheBundledSchemas()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
                Assert.Equal("New Project - SpiritXML - PER Converter 1.1 - Belverix GmbH", form.Text);
                System.Collections.ArrayList schemas = (System.Collections.ArrayList)Get(project, "schemaLocations");
                Assert.All(schemas.ToArray(), s => Assert.True(File.Exists(((string)s).Replace('\\', '/'))));
            }
        }

        [Fact]
        public void SavedProjectOpensAgainInANewWindowWithTheSameSettings()
        {
            string file = Path.Combine(TempDir(), "a.project");
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Set(project, "projectName", "Board");
                Set(project, "outputFile", "/tmp/board.per");
                Set(project, "header", "line 1\r\nline 2\r\n");
                Set(project, "allowGeneratingPhFiles", 1);
                Set(project, "accessSchemaFromInternet", 1);
                AddComponent(project, "/x/uart.xml", "UART0", "No");
                AddComponent(project, "/x/spi.xml", "SPI0", "Yes");
                Set(project, "ProjectDirty", 1);
                form.UpdateApplicationTitle();
                Assert.StartsWith("* Board", form.Text);

                Call(form, "SaveProjectToFile", project, file);
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
                Assert.StartsWith("Board", form.Text);
            }
            using (Form1 form = new Form1())
            {
                object[] args = { Get(form, "project"), file };
                Call(form, "LoadProjectFromFile", args);
                object project = Get(form, "project");
                Assert.Equal("Board", Get(project, "projectName"));
                Assert.Equal(file, Get(project, "projectFileName"));
                Assert.Equal("line 1\r\nline 2\r\n", Get(project, "header"));
                Assert.Equal(1, Get(project, "allowGeneratingPhFiles"));
                Assert.Equal(1, Get(project, "accessSchemaFromInternet"));
                Assert.Equal(2, ((System.Collections.ArrayList)Get(project, "schemaLocations")).Count);
                Assert.Equal("SPI0", Call(project, "ComponentComponentName", 1));
                Assert.Equal("Yes", Call(project, "ComponentExcluded", 1));
                Assert.Equal("Quad", Call(project, "ComponentInsteadLong", 0));

                Call(form, "SynchronizeProjectToTable", -1);
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
            }
        }

        [Fact]
        public void ProjectSchemaRefusesAForeignFile()
        {
            string xsd = (string)Get(typeof(Form1), "ProjectFileDefinitionXSD");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas.Add(XmlSchema.Read(new StringReader(xsd), null));
            using (XmlReader reader = XmlReader.Create(new StringReader("<project><projectName>x</projectName></project>"), settings))
                Assert.Throws<XmlSchemaValidationException>(() => { while (reader.Read()) { } });
        }

        /// <summary>
        /// Starts processing as the toolbar does and pumps the window's messages until the run
        /// ends; the window's own completion handler (it opens a message box) is replaced by one
        /// that records the outcome.
        /// </summary>
        static RunWorkerCompletedEventArgs Run(Form1 form, bool stop = false)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Call(form, "StartStopProcessing");
            if (stop)
                Call(form, "StartStopProcessing");
            BackgroundWorker worker = (BackgroundWorker)Get(form, "backgroundWorker");
            worker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), form, "backgroundWorker_RunWorkerCompleted");
            RunWorkerCompletedEventArgs result = null;
            worker.RunWorkerCompleted += (s, e) => result = e;
            for (int i = 0; i < 600 && result == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            ((StreamWriter)Get(form, "m_outputLogFile")).Close();
            return result;
        }

        [Fact]
        public void StartProcessingWritesThePerMenuPAndPhFiles()
        {
            string dir = TempDir();
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Set(project, "outputFile", Path.Combine(dir, "board.per"));
                Set(project, "generateHeader", "Yes");
                Set(project, "generateFilesSummary", "Yes");
                Set(project, "allowGeneratingPhFiles", 1);
                AddComponent(project, ConversionTests.Data("uart.xml"), "UART_A", "No");
                AddComponent(project, ConversionTests.Data("uart.xml"), "SKIPPED", "Yes");
                AddComponent(project, ConversionTests.Data("uart.xml"), "UART_B", "No");

                RunWorkerCompletedEventArgs result = Run(form);
                Assert.Null(result.Error);
                Assert.False(result.Cancelled);
            }
            string per = File.ReadAllText(Path.Combine(dir, "board.per"));
            Assert.StartsWith(";====", per);
            Assert.Contains(";Name: UART_A\r\n", per);
            Assert.DoesNotContain("SKIPPED", per);
            Assert.Contains("tree \"UART\"\r\ntree \"UART_A\"\r\n  base d:0x40001000\r\n", per);
            Assert.EndsWith("tree.end\r\n\r\ntree.end\r\n\r\n", per);
            string men = File.ReadAllText(Path.Combine(dir, "board.men"));
            Assert.Contains("MENUITEM \"UART_B\"\r\n    (\r\n      PER.view \"board.per\" \"UART_B\"", men);
            string p = File.ReadAllText(Path.Combine(dir, "board.p"));
            Assert.Contains("    tree \"UART_A\"\r\n        base d:0x40001000\r\n        %include UART_A.ph\r\n", p);
            string ph = File.ReadAllText(Path.Combine(dir, "UART_B.ph"));
            Assert.StartsWith("tree \"UART_B\"\r\n  width 9.\r\n", ph);
            Assert.Contains("uart.xml\r\nInterpreting...", File.ReadAllText(Path.Combine(dir, "board.log")));
        }

        [Fact]
        public void StartingAgainWhileItRunsStopsTheRun()
        {
            string dir = TempDir();
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Set(project, "outputFile", Path.Combine(dir, "board.per"));
                for (int c = 0; c < 20; c++)
                    AddComponent(project, ConversionTests.Data("uart.xml"), "UART" + c, "No");

                Assert.True(Run(form, true).Cancelled);
                Assert.Equal("Perfile generating interrupted by user", ((StatusBarPanel)Get(form, "AppStatusBar1")).Text);
            }
            Assert.DoesNotContain("UART19", File.ReadAllText(Path.Combine(dir, "board.men")));
        }

        [Fact]
        public void ABrokenComponentEndsTheRunWithAnErrorNamingIt()
        {
            string dir = TempDir();
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Set(project, "outputFile", Path.Combine(dir, "board.per"));
                AddComponent(project, Path.Combine(dir, "missing.xml"), "GONE", "No");

                RunWorkerCompletedEventArgs result = Run(form);
                Assert.Contains("GONE", result.Error.Message);
            }
            Assert.Contains("missing.xml", File.ReadAllText(Path.Combine(dir, "board.log")));
        }
    }
}
