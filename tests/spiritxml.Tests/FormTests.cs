/*
 * Drives a real Form1 through its project, conversion and dialog jobs, reaching private fields and
 * methods through the reflection helpers Get, Set and Call. Each test builds a project in memory
 * with AddComponent and then saves and reloads it, runs the background conversion through Run, or
 * opens dialogs through Answer. Answer answers those dialogs from a timer, using Click to press
 * their buttons and Message to read their text. Run swaps the form's completion handler for a
 * recorder and pumps messages until the run ends, so the output files in a fresh TempDir can be
 * read after the form is disposed. Names reads the component order back after moves, sorts and
 * deletes.
 */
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
    /// members are reached by reflection; a test answers every dialog and message box it opens.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Takes instance and static members, public or not, so one set of flags reaches both the
        /// private fields of a form and Form1's static schema string.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static object Get(object target, string name)
        {
            // Passing a Type reads a static field: the lookup uses that type and GetValue gets
            // null as its target. Otherwise the instance's runtime type and the instance itself
            // are used. An unknown name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            Type type = target as Type ?? target.GetType();
            return type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        static void Set(object target, string name, object value)
        {
            // Instance fields only. SetValue does not convert, so the value must already have the
            // field's type, for example int 1 for ProjectDirty.
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        static object Call(object target, string name, params object[] args)
        {
            // The first method with a matching name and argument count wins, so overloads are told
            // apart by count alone. That count is what picks ComponentBaseAddress(c) as a read and
            // ComponentBaseAddress(c, value) as a write. An exception thrown inside the method
            // reaches the test wrapped in a TargetInvocationException.
            foreach (MethodInfo m in target.GetType().GetMethods(Any))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(target, args);
            throw new MissingMethodException(name);
        }

        static void AddComponent(object project, string file, string name, string excluded)
        {
            // Only the file, name and excluded flag vary. Every other argument is the same for
            // each test component, and the last one comes back from ComponentInsteadLong as "Quad"
            // in the reload test.
            Call(project, "ComponentAdd", file, name, "0x40000000", "d", excluded, "No", "4", "No", "80",
                "Decimal", "Decimal", "Decimal", "Decimal", "Decimal", "256", "Yes",
                "Yes", "Word", "Yes", "Tbyte", "Yes", "Long", "Yes", "Quad");
        }

        static string TempDir()
        {
            // The "N" format gives 32 hex digits without dashes, so each test writes into a
            // directory of its own. The directory is left behind afterwards.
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
                // Bundled schema paths may be stored with backslashes. Turning them into slashes
                // lets File.Exists find them where '/' is the separator.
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
                // Marking the project dirty and refreshing the title puts "* " before the project
                // name; the save below must clear both the flag and the marker.
                Set(project, "ProjectDirty", 1);
                form.UpdateApplicationTitle();
                Assert.StartsWith("* Board", form.Text);

                Call(form, "SaveProjectToFile", project, file);
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
                Assert.StartsWith("Board", form.Text);
            }
            using (Form1 form = new Form1())
            {
                // The array is handed over as the params array itself, so LoadProjectFromFile
                // receives two arguments: the project and the path.
                object[] args = { Get(form, "project"), file };
                Call(form, "LoadProjectFromFile", args);
                // The project is fetched again after loading rather than reusing the object passed
                // in.
                object project = Get(form, "project");
                Assert.Equal("Board", Get(project, "projectName"));
                Assert.Equal(file, Get(project, "projectFileName"));
                Assert.Equal("line 1\r\nline 2\r\n", Get(project, "header"));
                Assert.Equal(1, Get(project, "allowGeneratingPhFiles"));
                Assert.Equal(1, Get(project, "accessSchemaFromInternet"));
                Assert.Equal(2, ((System.Collections.ArrayList)Get(project, "schemaLocations")).Count);
                // Index 1 is the second component added, so the reload keeps the components in
                // their order and keeps SPI0's excluded flag.
                Assert.Equal("SPI0", Call(project, "ComponentComponentName", 1));
                Assert.Equal("Yes", Call(project, "ComponentExcluded", 1));
                Assert.Equal("Quad", Call(project, "ComponentInsteadLong", 0));

                // Refilling the table from the loaded project, with -1 as the row argument, must
                // leave the project clean.
                Call(form, "SynchronizeProjectToTable", -1);
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
            }
        }

        [Fact]
        public void ProjectSchemaRefusesAForeignFile()
        {
            // A Type target makes Get read the static field.
            string xsd = (string)Get(typeof(Form1), "ProjectFileDefinitionXSD");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas.Add(XmlSchema.Read(new StringReader(xsd), null));
            // Validation happens while the reader advances, so the empty loop is what raises the
            // exception for this document, which the schema refuses.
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
            // A BackgroundWorker raises RunWorkerCompleted on the SynchronizationContext current
            // when it starts. The test thread has none of its own, so a Windows Forms context
            // makes the completion arrive as a message that the DoEvents loop below pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Call(form, "StartStopProcessing");
            // A second call while the worker is running asks it to stop, so the run ends
            // cancelled.
            if (stop)
                Call(form, "StartStopProcessing");
            BackgroundWorker worker = (BackgroundWorker)Get(form, "backgroundWorker");
            // Delegate.CreateDelegate builds a delegate equal to the one the form subscribed,
            // which is why -= removes it. Doing this after the start is still in time, because
            // completion cannot be delivered until messages are pumped.
            worker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), form, "backgroundWorker_RunWorkerCompleted");
            RunWorkerCompletedEventArgs result = null;
            worker.RunWorkerCompleted += (s, e) => result = e;
            // 600 ticks of 50 ms cap the wait at about 30 seconds. On timeout, result stays null
            // and the caller's first use of it throws.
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
                // The excluded component sits between two included ones; its name must not appear
                // anywhere in the output.
                AddComponent(project, ConversionTests.Data("uart.xml"), "SKIPPED", "Yes");
                AddComponent(project, ConversionTests.Data("uart.xml"), "UART_B", "No");

                RunWorkerCompletedEventArgs result = Run(form);
                Assert.Null(result.Error);
                Assert.False(result.Cancelled);
            }
            // The files are read after the form is disposed, and the run wrote them all into the
            // directory of the output file.
            string per = File.ReadAllText(Path.Combine(dir, "board.per"));
            Assert.StartsWith(";====", per);
            Assert.Contains(";Name: UART_A\r\n", per);
            Assert.DoesNotContain("SKIPPED", per);
            // Each component's tree nests inside a tree named after its source file and carries a
            // base line with the memory class "d".
            Assert.Contains("tree \"UART\"\r\ntree \"UART_A\"\r\n  base d:0x40001000\r\n", per);
            Assert.EndsWith("tree.end\r\n\r\ntree.end\r\n\r\n", per);
            string men = File.ReadAllText(Path.Combine(dir, "board.men"));
            // The menu file takes the output file's base name, and each component's item views
            // board.per under that component's name.
            Assert.Contains("MENUITEM \"UART_B\"\r\n    (\r\n      PER.view \"board.per\" \"UART_B\"", men);
            string p = File.ReadAllText(Path.Combine(dir, "board.p"));
            // With allowGeneratingPhFiles set to 1, the .p file includes one .ph file for each
            // component, named after the component.
            Assert.Contains("    tree \"UART_A\"\r\n        base d:0x40001000\r\n        %include UART_A.ph\r\n", p);
            string ph = File.ReadAllText(Path.Combine(dir, "UART_B.ph"));
            Assert.StartsWith("tree \"UART_B\"\r\n  width 9.\r\n", ph);
            // The log, board.log, is named after the output file and records each source file
            // before interpreting it.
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
                // Twenty components keep the run going long enough for the stop to land before the
                // last one is reached.
                for (int c = 0; c < 20; c++)
                    AddComponent(project, ConversionTests.Data("uart.xml"), "UART" + c, "No");

                Assert.True(Run(form, true).Cancelled);
                Assert.Equal("Perfile generating interrupted by user", ((StatusBarPanel)Get(form, "AppStatusBar1")).Text);
            }
            // UART19 is missing from the menu file, which shows that the run stopped before the
            // last component.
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
                // The component's file does not exist, so reading it fails during the run.
                AddComponent(project, Path.Combine(dir, "missing.xml"), "GONE", "No");

                RunWorkerCompletedEventArgs result = Run(form);
                // The error carries the component's name, while the log carries the file's name.
                Assert.Contains("GONE", result.Error.Message);
            }
            Assert.Contains("missing.xml", File.ReadAllText(Path.Combine(dir, "board.log")));
        }

        /// <summary>
        /// Runs call and answers the modal dialogs and message boxes that it opens, in order: a
        /// timer started before the call hands the newest open one to the next answer, which
        /// closes it or leaves it open for a later answer. Every answer must be used, and no more.
        /// </summary>
        static void Answer(Action call, params Action<Form>[] answers)
        {
            // next counts the answers handed out, including any extra past the last answer. busy
            // holds dialogs whose answer is queued but not yet run, so a later tick does not
            // answer them twice.
            int next = 0;
            System.Collections.Generic.List<Form> busy = new System.Collections.Generic.List<Form>();
            // A Windows Forms timer ticks on the UI thread, and ShowDialog pumps messages there,
            // so the ticks keep coming while call is blocked inside a dialog.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    Form open = null;
                    // The loop keeps the last match in OpenForms order. DialogResult None skips
                    // dialogs that an answer has already closed but that are still visible.
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.Visible && f.DialogResult == DialogResult.None && !busy.Contains(f))
                            open = f;
                    if (open == null)
                        return;
                    // Answered from the dialog's own message loop, so that this timer can answer a
                    // box that the answer opens; one past the answers is closed and fails the test.
                    busy.Add(open);
                    int n = next++;
                    // BeginInvoke lets the tick return before the answer runs; the answer then
                    // runs inside whichever modal loop is pumping.
                    open.BeginInvoke((Action)(() =>
                    {
                        if (n < answers.Length)
                            answers[n](open);
                        else
                            open.Close();
                        // Dropping the dialog from busy lets a dialog that stays open, such as
                        // after a refused OK, receive the next answer.
                        busy.Remove(open);
                    }));
                };
                timer.Start();
                // call returns once every dialog it opened has closed, and only then is the timer
                // disposed.
                call();
            }
            // An unexpected dialog pushes next past the answer count, and an unused answer leaves
            // it short; both fail here.
            Assert.Equal(answers.Length, next);
        }

        /// <summary>Clicks the button of the form that bears text, as a user would.</summary>
        static bool Click(Control form, string text)
        {
            // The search is depth first through nested containers. "&" is removed so that a
            // mnemonic label such as "&OK" matches "OK". It returns false when nothing matches,
            // and callers ignore that result.
            foreach (Control c in form.Controls)
            {
                if (c is Button && c.Text.Replace("&", "") == text)
                {
                    ((Button)c).PerformClick();
                    return true;
                }
                if (Click(c, text))
                    return true;
            }
            return false;
        }

        /// <summary>The text of a message box (Mono keeps it in the box's own field).</summary>
        static string Message(Form box)
        {
            // Where the message box has no such field, the form's title text is returned instead.
            FieldInfo text = box.GetType().GetField("msgbox_text", Any);
            return text == null ? box.Text : (string)text.GetValue(box);
        }

        static string[] Names(object project)
        {
            // The count comes from the component list's components_count field, then each name is
            // read by index.
            string[] names = new string[(int)Get(Get(project, "components"), "components_count")];
            for (int c = 0; c < names.Length; c++)
                names[c] = (string)Call(project, "ComponentComponentName", c);
            return names;
        }

        [Fact]
        public void NewProjectAnsweredNoLeavesAFreshCleanProject()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                AddComponent(project, "/x/uart.xml", "UART0", "No");
                Set(project, "projectName", "Board");
                Set(project, "ProjectDirty", 1);

                string asked = null;
                // Answering "No" to the save question discards the changes without writing a file.
                Answer(() => Call(form, "NewProject"), box => { asked = Message(box); Click(box, "No"); });
                Assert.Equal("Save changes to project: Board ?", asked);
                // NewProject replaces the project object, so it is fetched again.
                project = Get(form, "project");
                Assert.Equal("New Project", Get(project, "projectName"));
                Assert.Empty(Names(project));
                Assert.Equal(0, (int)Get(project, "ProjectDirty"));
            }
        }

        [Fact]
        public void ComponentListMovesExcludesAndDeletesTheSelectedRow()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                foreach (string name in new[] { "A", "B", "C" })
                    AddComponent(project, "/x/" + name + ".xml", name, "No");
                // Selecting row 0 makes A the row that the move commands act on.
                Call(form, "SynchronizeProjectToTable", 0);

                // A moves below B, and the selection follows it.
                Call(form, "MoveComponentDown");
                Assert.Equal(new[] { "B", "A", "C" }, Names(project));
                // Selecting row 2 picks C, which moving up puts between B and A.
                Call(form, "SynchronizeProjectToTable", 2);
                Call(form, "MoveComponentUp");
                Assert.Equal(new[] { "B", "C", "A" }, Names(project));

                // The null sender and empty args stand in for a menu click. Excluding acts on the
                // selected row, which followed C to index 1.
                Call(form, "ComponentsTableContextMenuExclude_Click", null, EventArgs.Empty);
                Assert.Equal("Yes", Call(project, "ComponentExcluded", 1));
                // Delete first asks for confirmation; "Yes" removes the selected C.
                Answer(() => Call(form, "DeleteComponentFromProject"), box => Click(box, "Yes"));
                Assert.Equal(new[] { "B", "A" }, Names(project));
                Assert.Equal(1, (int)Get(project, "ProjectDirty"));

                // scrolled down eleven rows, a delete leaves ten, which show from the top again
                for (int c = 2; c < 11; c++)
                    AddComponent(project, "/x/n.xml", "N" + c, "No");
                // Nine more components make eleven. Row 10 is selected and the scroll bar is moved
                // down one row before deleting.
                Call(form, "SynchronizeProjectToTable", 10);
                gridControl grid = (gridControl)Get(form, "gridControl1");
                ((ScrollBar)Get(grid, "GridScrollBar")).Value = 1;
                Answer(() => Call(form, "DeleteComponentFromProject"), box => Click(box, "Yes"));
                // After the delete, ten rows show from the top again, so a left click near the top
                // of the grid lands on row 0.
                Call(grid, "gridControl_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 25, 0));
                Assert.Equal(0, grid.current_index);
            }
        }

        [Fact]
        public void SortAnsweredDecreasingByBaseAddressSortsAndIsOfferedAgain()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                foreach (string name in new[] { "A", "B", "C" })
                    AddComponent(project, "/x/" + name + ".xml", name, "No");
                // B gets the highest base address and C the middle one, so a decreasing order is
                // B, C, then A.
                Call(project, "ComponentBaseAddress", 1, "0x50000000");
                Call(project, "ComponentBaseAddress", 2, "0x45000000");

                Answer(() => Call(form, "ComponentsSort"), dialog =>
                {
                    ComponentsSortDialog sort = (ComponentsSortDialog)dialog;
                    sort.radioBaseAddress.Checked = true;
                    sort.radioDecrease.Checked = true;
                    Click(sort, "OK");
                });
                Assert.Equal(new[] { "B", "C", "A" }, Names(project));

                bool offered = false;
                // The dialog reopens with the choice just made already checked; Cancel leaves the
                // order as it is.
                Answer(() => Call(form, "ComponentsSort"), dialog =>
                {
                    ComponentsSortDialog sort = (ComponentsSortDialog)dialog;
                    offered = sort.radioBaseAddress.Checked && sort.radioDecrease.Checked;
                    Click(sort, "Cancel");
                });
                Assert.True(offered);
            }
        }

        [Fact]
        public void ComponentPropertiesOKWritesTheFieldsBackRefusesAnInvalidAddressAndRestoresDefaults()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                AddComponent(project, "/x/uart.xml", "UART0", "No");
                Call(form, "SynchronizeProjectToTable", 0);

                Answer(() => Call(form, "ComponentProperties"), dialog =>
                {
                    ComponentProperties properties = (ComponentProperties)dialog;
                    // Spaces around the name are trimmed on OK, giving "UART 1".
                    properties.ComponentName.Text = " UART 1 ";
                    properties.BaseAddress.Text = "0x50000000";
                    properties.GroupPrefix.Text = "ad";
                    properties.OpenTreeCheckBox.Checked = true;
                    Click(properties, "OK");
                });
                Assert.Equal("UART 1", Call(project, "ComponentComponentName", 0));
                Assert.Equal("0x50000000", Call(project, "ComponentBaseAddress", 0));
                Assert.Equal("ad", Call(project, "ComponentGroupPrefix", 0));
                Assert.Equal("Yes", Call(project, "ComponentTreeOpen", 0));

                string refused = null;
                // "50000000" lacks the "0x" prefix and is refused. The dialog stays open behind
                // the message box, takes the third answer, and is cancelled, so the stored address
                // is kept.
                Answer(() => Call(form, "ComponentProperties"),
                    dialog => { ((ComponentProperties)dialog).BaseAddress.Text = "50000000"; Click(dialog, "OK"); },
                    box => { refused = Message(box); Click(box, "OK"); },
                    dialog => Click(dialog, "Cancel"));
                Assert.Equal("Base address is not valid.", refused);
                Assert.Equal("0x50000000", Call(project, "ComponentBaseAddress", 0));

                // Non-default values are set first so that "Restore default" has something to
                // change back.
                Call(project, "ComponentArrayLimitEnable", 0, "No");
                Call(project, "ComponentArrayLimit", 0, "16");
                Answer(() => Call(form, "ComponentProperties"), dialog => { Click(dialog, "Restore default"); Click(dialog, "OK"); });
                Assert.Equal("Yes", Call(project, "ComponentArrayLimitEnable", 0));
                Assert.Equal("256", Call(project, "ComponentArrayLimit", 0));
            }
        }

        [Fact]
        public void AllComponentsPropertiesApplyOnlyTheValuesMarkedApplyToAllAndStayOpenOnAnInvalidOne()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                AddComponent(project, "/x/uart.xml", "UART0", "No");
                AddComponent(project, "/x/spi.xml", "SPI0", "No");

                string refused = null;
                // Only ApplyGroupPrefix is checked, so the column count of 2 is not applied and
                // each component keeps the "4" set by AddComponent. The prefix "a d" is refused,
                // the dialog stays open, and the third answer corrects it to "ad".
                Answer(() => Call(form, "AllComponentsProperties"), dialog =>
                {
                    AllComponentsProperties all = (AllComponentsProperties)dialog;
                    all.ApplyGroupPrefix.Checked = true;
                    all.GroupPrefix.Text = "a d";
                    all.NumberOfColumns.Value = 2;
                    Click(all, "OK");
                },
                    box => { refused = Message(box); Click(box, "OK"); },
                    dialog => { ((AllComponentsProperties)dialog).GroupPrefix.Text = "ad"; Click(dialog, "OK"); });
                Assert.Equal("Memory class is not valid.", refused);
                for (int c = 0; c < 2; c++)
                {
                    Assert.Equal("ad", Call(project, "ComponentGroupPrefix", c));
                    Assert.Equal("4", Call(project, "ComponentColumns", c));
                }
            }
        }

        [Fact]
        public void EditedHeaderBecomesTheProjectHeaderAndStartsTheRunsPerFile()
        {
            string dir = TempDir();
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                Set(project, "outputFile", Path.Combine(dir, "board.per"));
                Set(project, "generateHeader", "Yes");
                AddComponent(project, ConversionTests.Data("uart.xml"), "UART_A", "No");

                // The null sender and empty args stand in for a button click. The edited text
                // becomes the project header.
                Answer(() => Call(form, "EditHeaderButton_Click", null, EventArgs.Empty), dialog =>
                {
                    ((EditHeaderWindow)dialog).HeaderContentEditBox.Text = "Board header";
                    Click(dialog, "OK");
                });
                Assert.Equal("Board header", Get(project, "header"));
                Assert.Null(Run(form).Error);
            }
            // With generateHeader "Yes", the .per file opens with the header as a ";" comment
            // line.
            Assert.StartsWith(";Board header\r\n", File.ReadAllText(Path.Combine(dir, "board.per")));
        }

        [Fact]
        public void HelpToolbarButtonOpensTheHelpFileOrSaysWhyNot()
        {
            using (Form1 form = new Form1())
            {
                ToolBar toolBar = (ToolBar)Get(form, "ToolBar");
                string told = null;
                // Toolbar button 10 opens the help file. When the file cannot be opened, a message
                // box names it and gives the reason.
                Answer(() => Call(form, "ToolBar_ButtonClick", toolBar, new ToolBarButtonClickEventArgs(toolBar.Buttons[10])),
                    box => { told = Message(box); Click(box, "OK"); });
                Assert.StartsWith("Error opening help file converter_spiritxml.pdf", told);
            }
        }

        [Fact]
        public void AddComponentTakesTheChosenFileWithDefaults()
        {
            using (Form1 form = new Form1())
            {
                object project = Get(form, "project");
                ((CheckBox)Get(form, "DisplayPropertiesCheckBox")).Checked = false;
                ((FileDialog)Get(form, "AddComponentDialog")).FileName = ConversionTests.Data("uart.xml");

                Answer(() => Call(form, "AddComponentToProject"), dialog => Click(dialog, "Open"));
                // The component name is the file name without its extension, and the new component
                // gets a base address of zero and the prefix "d".
                Assert.Equal(new[] { "uart" }, Names(project));
                Assert.Equal(ConversionTests.Data("uart.xml"), Call(project, "ComponentFileName", 0));
                Assert.Equal("0x00000000", Call(project, "ComponentBaseAddress", 0));
                Assert.Equal("d", Call(project, "ComponentGroupPrefix", 0));
            }
        }

        [Fact]
        public void OutputFileBrowseSetsTheProjectsOutputFile()
        {
            string file = Path.Combine(TempDir(), "board.per");
            using (Form1 form = new Form1())
            {
                ((FileDialog)Get(form, "OutputFileDialog")).FileName = file;
                Answer(() => Call(form, "OutputFileBrowseButton_Click", null, EventArgs.Empty), dialog => Click(dialog, "Save"));
                Assert.Equal(file, Get(Get(form, "project"), "outputFile"));
            }
        }
    }
}
