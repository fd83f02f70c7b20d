namespace spiritxml
{
    partial class Form1
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ValidateXMLFilesCheckBox;

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ComponentsTableContextMenu = new System.Windows.Forms.ContextMenu();
            this.gridControl1 = new spiritxml.gridControl();
            this.ComponentsTableContextMenuMoveUp = new System.Windows.Forms.MenuItem();
            this.ComponentsTableContextMenuMoveDown = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.ComponentsTableContextMenuExclude = new System.Windows.Forms.MenuItem();
            this.ComponentsTableContextMenuDelete = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.ComponentsTableContextMenuProperties = new System.Windows.Forms.MenuItem();
            this.OpenProjectDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveProjectDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolBar = new System.Windows.Forms.ToolBar();
            this.NewProjectToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.OpenProjectToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.SaveProjectToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.Separator1ToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.AddComponentToProjectToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.Separator2ToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.StartStopProcessingToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.Separator3ToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.HelpToolbarButton = new System.Windows.Forms.ToolBarButton();
            this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mainMenuNewProject = new System.Windows.Forms.MenuItem();
            this.mainMenuOpenProject = new System.Windows.Forms.MenuItem();
            this.mainMenuSaveProject = new System.Windows.Forms.MenuItem();
            this.mainMenuSaveProjectAs = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.MainMenuAddComponent = new System.Windows.Forms.MenuItem();
            this.MainMenuDeleteComponent = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.MainMenuComponentProperties = new System.Windows.Forms.MenuItem();
            this.MainMenuAllComponentsProperties = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.MainMenuMoveComponentUp = new System.Windows.Forms.MenuItem();
            this.MainMenuMoveComponentDown = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.MainMenuSortComponents = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.MainMenuStartStopProcessing = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.AppStatusBar = new System.Windows.Forms.StatusBar();
            this.AppStatusBar1 = new System.Windows.Forms.StatusBarPanel();
            this.AddComponentDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.GeneratePhBaseRadio = new System.Windows.Forms.RadioButton();
            this.GeneratePhRelativeRadio = new System.Windows.Forms.RadioButton();
            this.GeneratePhCheckbox = new System.Windows.Forms.CheckBox();
            this.ValidateXMLFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SchemaLocationRemoveButton = new System.Windows.Forms.Button();
            this.SchemaLocationImageList = new System.Windows.Forms.ImageList(this.components);
            this.SchemaLocalLocationsList = new System.Windows.Forms.ListBox();
            this.AccessFromLocalRadioButton = new System.Windows.Forms.RadioButton();
            this.AccessFromInternetRadioButton = new System.Windows.Forms.RadioButton();
            this.SchemaLocationAddButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EditHeaderButton = new System.Windows.Forms.Button();
            this.GenerateFilesSummaryCheckBox = new System.Windows.Forms.CheckBox();
            this.GenerateHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OutputFileBrowseButton = new System.Windows.Forms.Button();
            this.OutputFileTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ProjectNameTextBox = new System.Windows.Forms.TextBox();
            this.ProjectTabHelpBox = new System.Windows.Forms.RichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DisplayPropertiesCheckBox = new System.Windows.Forms.CheckBox();
            this.AllComponentsPropertiesButton = new System.Windows.Forms.Button();
            this.ComponentPropertiesButton = new System.Windows.Forms.Button();
            this.ComponentsSortButton = new System.Windows.Forms.Button();
            this.ComponentMoveDownButton = new System.Windows.Forms.Button();
            this.ComponentMoveUpButton = new System.Windows.Forms.Button();
            this.DeleteComponentButton = new System.Windows.Forms.Button();
            this.AddComponentButton = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.currentOperationLabel = new System.Windows.Forms.Label();
            this.componentNameLabel = new System.Windows.Forms.Label();
            this.componentProgressPercentLabel = new System.Windows.Forms.Label();
            this.totalProgressPercentLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.totalProgressBar = new System.Windows.Forms.ProgressBar();
            this.componentProgressBar = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TabControlImageList = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.OutputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SchemaAddBrowseDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.AppStatusBar1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComponentsTableContextMenu
            // 
            this.ComponentsTableContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ComponentsTableContextMenuMoveUp,
            this.ComponentsTableContextMenuMoveDown,
            this.menuItem3,
            this.ComponentsTableContextMenuExclude,
            this.ComponentsTableContextMenuDelete,
            this.menuItem8,
            this.ComponentsTableContextMenuProperties});
            this.ComponentsTableContextMenu.Popup += new System.EventHandler(this.ComponentsTableContextMenu_Popup);
            // 
            // ComponentsTableContextMenuMoveUp
            // 
            this.ComponentsTableContextMenuMoveUp.Index = 0;
            this.ComponentsTableContextMenuMoveUp.Text = "Move Component up";
            this.ComponentsTableContextMenuMoveUp.Click += new System.EventHandler(this.ComponentsTableContextMenuMoveUp_Click);
            // 
            // ComponentsTableContextMenuMoveDown
            // 
            this.ComponentsTableContextMenuMoveDown.Index = 1;
            this.ComponentsTableContextMenuMoveDown.Text = "Move Component down";
            this.ComponentsTableContextMenuMoveDown.Click += new System.EventHandler(this.ComponentsTableContextMenuMoveDown_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // ComponentsTableContextMenuExclude
            // 
            this.ComponentsTableContextMenuExclude.Index = 3;
            this.ComponentsTableContextMenuExclude.Text = "Exclude from Perfile";
            this.ComponentsTableContextMenuExclude.Click += new System.EventHandler(this.ComponentsTableContextMenuExclude_Click);
            // 
            // ComponentsTableContextMenuDelete
            // 
            this.ComponentsTableContextMenuDelete.Index = 4;
            this.ComponentsTableContextMenuDelete.Text = "Delete Component";
            this.ComponentsTableContextMenuDelete.Click += new System.EventHandler(this.ComponentsTableContextMenuDelete_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 5;
            this.menuItem8.Text = "-";
            // 
            // ComponentsTableContextMenuProperties
            // 
            this.ComponentsTableContextMenuProperties.Index = 6;
            this.ComponentsTableContextMenuProperties.Text = "Component Properties";
            this.ComponentsTableContextMenuProperties.Click += new System.EventHandler(this.ComponentsTableContextMenuProperties_Click);
            // 
            // OpenProjectDialog
            // 
            this.OpenProjectDialog.DefaultExt = "project";
            this.OpenProjectDialog.Filter = "SpiritXML - PER Converter Project File|*.project";
            // 
            // SaveProjectDialog
            // 
            this.SaveProjectDialog.DefaultExt = "project";
            this.SaveProjectDialog.Filter = "SpiritXML - PER Converter Project File|*.project";
            // 
            // ToolBar
            // 
            this.ToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.NewProjectToolbarButton,
            this.OpenProjectToolbarButton,
            this.SaveProjectToolbarButton,
            this.Separator1ToolbarButton,
            this.AddComponentToProjectToolbarButton,
            this.Separator2ToolbarButton,
            this.StartStopProcessingToolbarButton,
            this.Separator3ToolbarButton,
            this.toolBarButton1,
            this.toolBarButton2,
            this.HelpToolbarButton});
            this.ToolBar.ButtonSize = new System.Drawing.Size(38, 38);
            this.ToolBar.DropDownArrows = true;
            this.ToolBar.ImageList = this.ToolBarImageList;
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.ShowToolTips = true;
            this.ToolBar.Size = new System.Drawing.Size(640, 44);
            this.ToolBar.TabIndex = 10;
            this.ToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar_ButtonClick);
            // 
            // NewProjectToolbarButton
            // 
            this.NewProjectToolbarButton.ImageIndex = 0;
            this.NewProjectToolbarButton.Name = "NewProjectToolbarButton";
            this.NewProjectToolbarButton.ToolTipText = "New Project";
            // 
            // OpenProjectToolbarButton
            // 
            this.OpenProjectToolbarButton.ImageIndex = 1;
            this.OpenProjectToolbarButton.Name = "OpenProjectToolbarButton";
            this.OpenProjectToolbarButton.ToolTipText = "Open Project";
            // 
            // SaveProjectToolbarButton
            // 
            this.SaveProjectToolbarButton.ImageIndex = 2;
            this.SaveProjectToolbarButton.Name = "SaveProjectToolbarButton";
            this.SaveProjectToolbarButton.ToolTipText = "Save Project";
            // 
            // Separator1ToolbarButton
            // 
            this.Separator1ToolbarButton.Name = "Separator1ToolbarButton";
            this.Separator1ToolbarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // AddComponentToProjectToolbarButton
            // 
            this.AddComponentToProjectToolbarButton.ImageIndex = 3;
            this.AddComponentToProjectToolbarButton.Name = "AddComponentToProjectToolbarButton";
            this.AddComponentToProjectToolbarButton.ToolTipText = "Add Component";
            // 
            // Separator2ToolbarButton
            // 
            this.Separator2ToolbarButton.Name = "Separator2ToolbarButton";
            this.Separator2ToolbarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // StartStopProcessingToolbarButton
            // 
            this.StartStopProcessingToolbarButton.ImageIndex = 9;
            this.StartStopProcessingToolbarButton.Name = "StartStopProcessingToolbarButton";
            this.StartStopProcessingToolbarButton.ToolTipText = "Start processing";
            // 
            // Separator3ToolbarButton
            // 
            this.Separator3ToolbarButton.Name = "Separator3ToolbarButton";
            this.Separator3ToolbarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // HelpToolbarButton
            // 
            this.HelpToolbarButton.ImageIndex = 12;
            this.HelpToolbarButton.Name = "HelpToolbarButton";
            this.HelpToolbarButton.ToolTipText = "Help";
            // 
            // ToolBarImageList
            // 
            this.ToolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolBarImageList.ImageStream")));
            this.ToolBarImageList.TransparentColor = System.Drawing.Color.White;
            this.ToolBarImageList.Images.SetKeyName(0, "");
            this.ToolBarImageList.Images.SetKeyName(1, "");
            this.ToolBarImageList.Images.SetKeyName(2, "");
            this.ToolBarImageList.Images.SetKeyName(3, "");
            this.ToolBarImageList.Images.SetKeyName(4, "");
            this.ToolBarImageList.Images.SetKeyName(5, "");
            this.ToolBarImageList.Images.SetKeyName(6, "");
            this.ToolBarImageList.Images.SetKeyName(7, "");
            this.ToolBarImageList.Images.SetKeyName(8, "");
            this.ToolBarImageList.Images.SetKeyName(9, "");
            this.ToolBarImageList.Images.SetKeyName(10, "");
            this.ToolBarImageList.Images.SetKeyName(11, "");
            this.ToolBarImageList.Images.SetKeyName(12, "");
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem4,
            this.menuItem15});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mainMenuNewProject,
            this.mainMenuOpenProject,
            this.mainMenuSaveProject,
            this.mainMenuSaveProjectAs});
            this.menuItem1.Text = "&Project";
            // 
            // mainMenuNewProject
            // 
            this.mainMenuNewProject.Index = 0;
            this.mainMenuNewProject.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.mainMenuNewProject.Text = "&New Project";
            this.mainMenuNewProject.Click += new System.EventHandler(this.mainMenuNewProject_Click);
            // 
            // mainMenuOpenProject
            // 
            this.mainMenuOpenProject.Index = 1;
            this.mainMenuOpenProject.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.mainMenuOpenProject.Text = "&Open Project";
            this.mainMenuOpenProject.Click += new System.EventHandler(this.mainMenuOpenProject_Click);
            // 
            // mainMenuSaveProject
            // 
            this.mainMenuSaveProject.Index = 2;
            this.mainMenuSaveProject.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mainMenuSaveProject.Text = "&Save Project";
            this.mainMenuSaveProject.Click += new System.EventHandler(this.mainMenuSaveProject_Click);
            // 
            // mainMenuSaveProjectAs
            // 
            this.mainMenuSaveProjectAs.Index = 3;
            this.mainMenuSaveProjectAs.Text = "Save Project as...";
            this.mainMenuSaveProjectAs.Click += new System.EventHandler(this.mainMenuSaveProjectAs_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MainMenuAddComponent,
            this.MainMenuDeleteComponent,
            this.menuItem6,
            this.MainMenuComponentProperties,
            this.MainMenuAllComponentsProperties,
            this.menuItem10,
            this.MainMenuMoveComponentUp,
            this.MainMenuMoveComponentDown,
            this.menuItem13,
            this.MainMenuSortComponents});
            this.menuItem2.Text = "&Components";
            // 
            // MainMenuAddComponent
            // 
            this.MainMenuAddComponent.Index = 0;
            this.MainMenuAddComponent.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.MainMenuAddComponent.Text = "&Add Component";
            this.MainMenuAddComponent.Click += new System.EventHandler(this.MainMenuAddComponent_Click);
            // 
            // MainMenuDeleteComponent
            // 
            this.MainMenuDeleteComponent.Index = 1;
            this.MainMenuDeleteComponent.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.MainMenuDeleteComponent.Text = "&Delete Component";
            this.MainMenuDeleteComponent.Click += new System.EventHandler(this.MainMenuDeleteComponent_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            this.menuItem6.Text = "-";
            // 
            // MainMenuComponentProperties
            // 
            this.MainMenuComponentProperties.Index = 3;
            this.MainMenuComponentProperties.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.MainMenuComponentProperties.Text = "Component &Properties";
            this.MainMenuComponentProperties.Click += new System.EventHandler(this.MainMenuComponentProperties_Click);
            // 
            // MainMenuAllComponentsProperties
            // 
            this.MainMenuAllComponentsProperties.Index = 4;
            this.MainMenuAllComponentsProperties.Text = "&All Components Properties";
            this.MainMenuAllComponentsProperties.Click += new System.EventHandler(this.MainMenuAllComponentsProperties_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 5;
            this.menuItem10.Text = "-";
            // 
            // MainMenuMoveComponentUp
            // 
            this.MainMenuMoveComponentUp.Index = 6;
            this.MainMenuMoveComponentUp.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            this.MainMenuMoveComponentUp.Text = "Move Component &Up";
            this.MainMenuMoveComponentUp.Click += new System.EventHandler(this.MainMenuMoveComponentUp_Click);
            // 
            // MainMenuMoveComponentDown
            // 
            this.MainMenuMoveComponentDown.Index = 7;
            this.MainMenuMoveComponentDown.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.MainMenuMoveComponentDown.Text = "Move Component Do&wn";
            this.MainMenuMoveComponentDown.Click += new System.EventHandler(this.MainMenuMoveComponentDown_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 8;
            this.menuItem13.Text = "-";
            // 
            // MainMenuSortComponents
            // 
            this.MainMenuSortComponents.Index = 9;
            this.MainMenuSortComponents.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.MainMenuSortComponents.Text = "So&rt Components";
            this.MainMenuSortComponents.Click += new System.EventHandler(this.MainMenuSortComponents_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MainMenuStartStopProcessing});
            this.menuItem4.Text = "Per&file";
            // 
            // MainMenuStartStopProcessing
            // 
            this.MainMenuStartStopProcessing.Index = 0;
            this.MainMenuStartStopProcessing.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.MainMenuStartStopProcessing.Text = "&Start processing";
            this.MainMenuStartStopProcessing.Click += new System.EventHandler(this.MainMenuStartStopProcessing_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 3;
            this.menuItem15.Text = "&About";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // AppStatusBar
            // 
            this.AppStatusBar.Location = new System.Drawing.Point(0, 389);
            this.AppStatusBar.Name = "AppStatusBar";
            this.AppStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.AppStatusBar1});
            this.AppStatusBar.ShowPanels = true;
            this.AppStatusBar.Size = new System.Drawing.Size(640, 22);
            this.AppStatusBar.TabIndex = 11;
            // 
            // AppStatusBar1
            // 
            this.AppStatusBar1.Name = "AppStatusBar1";
            this.AppStatusBar1.Width = 632;
            // 
            // AddComponentDialog
            // 
            this.AddComponentDialog.DefaultExt = "xml";
            this.AddComponentDialog.Filter = "Spirit XML files|*.xml";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.ImageList = this.TabControlImageList;
            this.tabControl1.Location = new System.Drawing.Point(8, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 312);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.ValidateXMLFilesCheckBox);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.OutputFileBrowseButton);
            this.tabPage1.Controls.Add(this.OutputFileTextBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.ProjectNameTextBox);
            this.tabPage1.Controls.Add(this.ProjectTabHelpBox);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(624, 285);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Project";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GeneratePhBaseRadio);
            this.groupBox3.Controls.Add(this.GeneratePhRelativeRadio);
            this.groupBox3.Controls.Add(this.GeneratePhCheckbox);
            this.groupBox3.Location = new System.Drawing.Point(24, 174);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 58);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = ".ph Generator";
            // 
            // GeneratePhBaseRadio
            // 
            this.GeneratePhBaseRadio.AutoSize = true;
            this.GeneratePhBaseRadio.Location = new System.Drawing.Point(141, 35);
            this.GeneratePhBaseRadio.Name = "GeneratePhBaseRadio";
            this.GeneratePhBaseRadio.Size = new System.Drawing.Size(103, 17);
            this.GeneratePhBaseRadio.TabIndex = 2;
            this.GeneratePhBaseRadio.TabStop = true;
            this.GeneratePhBaseRadio.Text = "Base addressing";
            this.GeneratePhBaseRadio.UseVisualStyleBackColor = true;
            this.GeneratePhBaseRadio.CheckedChanged += new System.EventHandler(this.GeneratePhBaseRadio_CheckedChanged);
            // 
            // GeneratePhRelativeRadio
            // 
            this.GeneratePhRelativeRadio.AutoSize = true;
            this.GeneratePhRelativeRadio.Location = new System.Drawing.Point(141, 16);
            this.GeneratePhRelativeRadio.Name = "GeneratePhRelativeRadio";
            this.GeneratePhRelativeRadio.Size = new System.Drawing.Size(118, 17);
            this.GeneratePhRelativeRadio.TabIndex = 1;
            this.GeneratePhRelativeRadio.TabStop = true;
            this.GeneratePhRelativeRadio.Text = "Relative addressing";
            this.GeneratePhRelativeRadio.UseVisualStyleBackColor = true;
            this.GeneratePhRelativeRadio.CheckedChanged += new System.EventHandler(this.GeneratePhRelativeRadio_CheckedChanged);
            // 
            // GeneratePhCheckbox
            // 
            this.GeneratePhCheckbox.AutoSize = true;
            this.GeneratePhCheckbox.Location = new System.Drawing.Point(16, 26);
            this.GeneratePhCheckbox.Name = "GeneratePhCheckbox";
            this.GeneratePhCheckbox.Size = new System.Drawing.Size(109, 17);
            this.GeneratePhCheckbox.TabIndex = 0;
            this.GeneratePhCheckbox.Text = "Generate .ph files";
            this.GeneratePhCheckbox.UseVisualStyleBackColor = true;
            this.GeneratePhCheckbox.CheckedChanged += new System.EventHandler(this.GeneratePhCheckbox_CheckedChanged);
            // 
            // ValidateXMLFilesCheckBox
            // 
            this.ValidateXMLFilesCheckBox.Location = new System.Drawing.Point(336, 74);
            this.ValidateXMLFilesCheckBox.Name = "ValidateXMLFilesCheckBox";
            this.ValidateXMLFilesCheckBox.Size = new System.Drawing.Size(128, 24);
            this.ValidateXMLFilesCheckBox.TabIndex = 14;
            this.ValidateXMLFilesCheckBox.Text = "Validate XML files";
            this.ValidateXMLFilesCheckBox.CheckedChanged += new System.EventHandler(this.ValidateXMLFilesCheckBox_CheckedChanged);
            this.ValidateXMLFilesCheckBox.Enter += new System.EventHandler(this.ValidateXMLFilesCheckBox_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.SchemaLocationRemoveButton);
            this.groupBox2.Controls.Add(this.SchemaLocalLocationsList);
            this.groupBox2.Controls.Add(this.AccessFromLocalRadioButton);
            this.groupBox2.Controls.Add(this.AccessFromInternetRadioButton);
            this.groupBox2.Controls.Add(this.SchemaLocationAddButton);
            this.groupBox2.Location = new System.Drawing.Point(336, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(264, 128);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SpiritXML Schema Locations";
            // 
            // SchemaLocationRemoveButton
            // 
            this.SchemaLocationRemoveButton.ImageIndex = 1;
            this.SchemaLocationRemoveButton.ImageList = this.SchemaLocationImageList;
            this.SchemaLocationRemoveButton.Location = new System.Drawing.Point(232, 96);
            this.SchemaLocationRemoveButton.Name = "SchemaLocationRemoveButton";
            this.SchemaLocationRemoveButton.Size = new System.Drawing.Size(24, 23);
            this.SchemaLocationRemoveButton.TabIndex = 8;
            this.SchemaLocationRemoveButton.Click += new System.EventHandler(this.SchemaLocationRemoveButton_Click);
            this.SchemaLocationRemoveButton.Enter += new System.EventHandler(this.SchemaLocationRemoveButton_Enter);
            // 
            // SchemaLocationImageList
            // 
            this.SchemaLocationImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SchemaLocationImageList.ImageStream")));
            this.SchemaLocationImageList.TransparentColor = System.Drawing.Color.White;
            this.SchemaLocationImageList.Images.SetKeyName(0, "");
            this.SchemaLocationImageList.Images.SetKeyName(1, "");
            // 
            // SchemaLocalLocationsList
            // 
            this.SchemaLocalLocationsList.HorizontalScrollbar = true;
            this.SchemaLocalLocationsList.Location = new System.Drawing.Point(16, 64);
            this.SchemaLocalLocationsList.Name = "SchemaLocalLocationsList";
            this.SchemaLocalLocationsList.Size = new System.Drawing.Size(208, 56);
            this.SchemaLocalLocationsList.TabIndex = 2;
            this.SchemaLocalLocationsList.Enter += new System.EventHandler(this.SchemaLocalLocationsList_Enter);
            // 
            // AccessFromLocalRadioButton
            // 
            this.AccessFromLocalRadioButton.Location = new System.Drawing.Point(16, 40);
            this.AccessFromLocalRadioButton.Name = "AccessFromLocalRadioButton";
            this.AccessFromLocalRadioButton.Size = new System.Drawing.Size(184, 24);
            this.AccessFromLocalRadioButton.TabIndex = 1;
            this.AccessFromLocalRadioButton.Text = "Access from local directories:";
            this.AccessFromLocalRadioButton.Enter += new System.EventHandler(this.AccessFromLocalRadioButton_Enter);
            // 
            // AccessFromInternetRadioButton
            // 
            this.AccessFromInternetRadioButton.Location = new System.Drawing.Point(16, 16);
            this.AccessFromInternetRadioButton.Name = "AccessFromInternetRadioButton";
            this.AccessFromInternetRadioButton.Size = new System.Drawing.Size(184, 24);
            this.AccessFromInternetRadioButton.TabIndex = 0;
            this.AccessFromInternetRadioButton.Text = "Access directly from Internet";
            this.AccessFromInternetRadioButton.CheckedChanged += new System.EventHandler(this.AccessFromInternetRadioButton_CheckedChanged);
            this.AccessFromInternetRadioButton.Enter += new System.EventHandler(this.AccessFromInternetRadioButton_Enter);
            // 
            // SchemaLocationAddButton
            // 
            this.SchemaLocationAddButton.ImageIndex = 0;
            this.SchemaLocationAddButton.ImageList = this.SchemaLocationImageList;
            this.SchemaLocationAddButton.Location = new System.Drawing.Point(232, 64);
            this.SchemaLocationAddButton.Name = "SchemaLocationAddButton";
            this.SchemaLocationAddButton.Size = new System.Drawing.Size(24, 23);
            this.SchemaLocationAddButton.TabIndex = 7;
            this.SchemaLocationAddButton.Click += new System.EventHandler(this.SchemaLocationAddButton_Click);
            this.SchemaLocationAddButton.Enter += new System.EventHandler(this.SchemaLocationAddButton_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.EditHeaderButton);
            this.groupBox1.Controls.Add(this.GenerateFilesSummaryCheckBox);
            this.groupBox1.Controls.Add(this.GenerateHeaderCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(24, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 94);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Perfile Header";
            // 
            // EditHeaderButton
            // 
            this.EditHeaderButton.Location = new System.Drawing.Point(16, 65);
            this.EditHeaderButton.Name = "EditHeaderButton";
            this.EditHeaderButton.Size = new System.Drawing.Size(120, 23);
            this.EditHeaderButton.TabIndex = 2;
            this.EditHeaderButton.Text = "Edit header content";
            this.EditHeaderButton.Click += new System.EventHandler(this.EditHeaderButton_Click);
            this.EditHeaderButton.Enter += new System.EventHandler(this.EditHeaderButton_Enter);
            // 
            // GenerateFilesSummaryCheckBox
            // 
            this.GenerateFilesSummaryCheckBox.Location = new System.Drawing.Point(16, 41);
            this.GenerateFilesSummaryCheckBox.Name = "GenerateFilesSummaryCheckBox";
            this.GenerateFilesSummaryCheckBox.Size = new System.Drawing.Size(264, 24);
            this.GenerateFilesSummaryCheckBox.TabIndex = 1;
            this.GenerateFilesSummaryCheckBox.Text = "Generate SpiritXML files summary after header";
            this.GenerateFilesSummaryCheckBox.CheckedChanged += new System.EventHandler(this.GenerateFilesSummaryCheckBox_CheckedChanged);
            this.GenerateFilesSummaryCheckBox.Enter += new System.EventHandler(this.GenerateFilesSummaryCheckBox_Enter);
            // 
            // GenerateHeaderCheckBox
            // 
            this.GenerateHeaderCheckBox.Location = new System.Drawing.Point(16, 16);
            this.GenerateHeaderCheckBox.Name = "GenerateHeaderCheckBox";
            this.GenerateHeaderCheckBox.Size = new System.Drawing.Size(192, 24);
            this.GenerateHeaderCheckBox.TabIndex = 0;
            this.GenerateHeaderCheckBox.Text = "Generate header in output perfile";
            this.GenerateHeaderCheckBox.CheckedChanged += new System.EventHandler(this.GenerateHeaderCheckBox_CheckedChanged);
            this.GenerateHeaderCheckBox.Enter += new System.EventHandler(this.GenerateHeaderCheckBox_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Output file:";
            // 
            // OutputFileBrowseButton
            // 
            this.OutputFileBrowseButton.Location = new System.Drawing.Point(400, 40);
            this.OutputFileBrowseButton.Name = "OutputFileBrowseButton";
            this.OutputFileBrowseButton.Size = new System.Drawing.Size(24, 20);
            this.OutputFileBrowseButton.TabIndex = 3;
            this.OutputFileBrowseButton.Text = "...";
            this.OutputFileBrowseButton.Click += new System.EventHandler(this.OutputFileBrowseButton_Click);
            // 
            // OutputFileTextBox
            // 
            this.OutputFileTextBox.Location = new System.Drawing.Point(104, 40);
            this.OutputFileTextBox.Name = "OutputFileTextBox";
            this.OutputFileTextBox.ReadOnly = true;
            this.OutputFileTextBox.Size = new System.Drawing.Size(296, 20);
            this.OutputFileTextBox.TabIndex = 2;
            this.OutputFileTextBox.TextChanged += new System.EventHandler(this.OutputFileTextBox_TextChanged);
            this.OutputFileTextBox.Enter += new System.EventHandler(this.OutputFileTextBox_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Project name:";
            // 
            // ProjectNameTextBox
            // 
            this.ProjectNameTextBox.Location = new System.Drawing.Point(104, 16);
            this.ProjectNameTextBox.Name = "ProjectNameTextBox";
            this.ProjectNameTextBox.Size = new System.Drawing.Size(296, 20);
            this.ProjectNameTextBox.TabIndex = 0;
            this.ProjectNameTextBox.TextChanged += new System.EventHandler(this.ProjectNameTextBox_TextChanged);
            this.ProjectNameTextBox.Enter += new System.EventHandler(this.ProjectNameTextBox_Enter);
            // 
            // ProjectTabHelpBox
            // 
            this.ProjectTabHelpBox.BackColor = System.Drawing.SystemColors.Control;
            this.ProjectTabHelpBox.Location = new System.Drawing.Point(24, 240);
            this.ProjectTabHelpBox.Name = "ProjectTabHelpBox";
            this.ProjectTabHelpBox.ReadOnly = true;
            this.ProjectTabHelpBox.Size = new System.Drawing.Size(576, 40);
            this.ProjectTabHelpBox.TabIndex = 13;
            this.ProjectTabHelpBox.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gridControl1);
            this.tabPage2.Controls.Add(this.DisplayPropertiesCheckBox);
            this.tabPage2.Controls.Add(this.AllComponentsPropertiesButton);
            this.tabPage2.Controls.Add(this.ComponentPropertiesButton);
            this.tabPage2.Controls.Add(this.ComponentsSortButton);
            this.tabPage2.Controls.Add(this.ComponentMoveDownButton);
            this.tabPage2.Controls.Add(this.ComponentMoveUpButton);
            this.tabPage2.Controls.Add(this.DeleteComponentButton);
            this.tabPage2.Controls.Add(this.AddComponentButton);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(624, 285);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Components";
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenu = this.ComponentsTableContextMenu;
            this.gridControl1.Location = new System.Drawing.Point(8, 56);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 13;
            // 
            // DisplayPropertiesCheckBox
            // 
            this.DisplayPropertiesCheckBox.Location = new System.Drawing.Point(416, 16);
            this.DisplayPropertiesCheckBox.Name = "DisplayPropertiesCheckBox";
            this.DisplayPropertiesCheckBox.Size = new System.Drawing.Size(184, 32);
            this.DisplayPropertiesCheckBox.TabIndex = 12;
            this.DisplayPropertiesCheckBox.Text = "Display properties window whenever component is added";
            this.DisplayPropertiesCheckBox.CheckedChanged += new System.EventHandler(this.DisplayPropertiesCheckBox_CheckedChanged);
            // 
            // AllComponentsPropertiesButton
            // 
            this.AllComponentsPropertiesButton.ImageIndex = 11;
            this.AllComponentsPropertiesButton.ImageList = this.ToolBarImageList;
            this.AllComponentsPropertiesButton.Location = new System.Drawing.Point(344, 8);
            this.AllComponentsPropertiesButton.Name = "AllComponentsPropertiesButton";
            this.AllComponentsPropertiesButton.Size = new System.Drawing.Size(40, 40);
            this.AllComponentsPropertiesButton.TabIndex = 11;
            this.AllComponentsPropertiesButton.Click += new System.EventHandler(this.AllComponentsPropertiesButton_Click);
            // 
            // ComponentPropertiesButton
            // 
            this.ComponentPropertiesButton.ImageIndex = 8;
            this.ComponentPropertiesButton.ImageList = this.ToolBarImageList;
            this.ComponentPropertiesButton.Location = new System.Drawing.Point(296, 8);
            this.ComponentPropertiesButton.Name = "ComponentPropertiesButton";
            this.ComponentPropertiesButton.Size = new System.Drawing.Size(40, 40);
            this.ComponentPropertiesButton.TabIndex = 10;
            this.ComponentPropertiesButton.Click += new System.EventHandler(this.ComponentPropertiesButton_Click);
            // 
            // ComponentsSortButton
            // 
            this.ComponentsSortButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ComponentsSortButton.ImageIndex = 7;
            this.ComponentsSortButton.ImageList = this.ToolBarImageList;
            this.ComponentsSortButton.Location = new System.Drawing.Point(232, 8);
            this.ComponentsSortButton.Name = "ComponentsSortButton";
            this.ComponentsSortButton.Size = new System.Drawing.Size(40, 40);
            this.ComponentsSortButton.TabIndex = 9;
            this.ComponentsSortButton.Click += new System.EventHandler(this.ComponentsSortButton_Click);
            // 
            // ComponentMoveDownButton
            // 
            this.ComponentMoveDownButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ComponentMoveDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ComponentMoveDownButton.ImageIndex = 6;
            this.ComponentMoveDownButton.ImageList = this.ToolBarImageList;
            this.ComponentMoveDownButton.Location = new System.Drawing.Point(168, 8);
            this.ComponentMoveDownButton.Name = "ComponentMoveDownButton";
            this.ComponentMoveDownButton.Size = new System.Drawing.Size(40, 40);
            this.ComponentMoveDownButton.TabIndex = 8;
            this.ComponentMoveDownButton.Click += new System.EventHandler(this.ComponentMoveDownButton_Click);
            // 
            // ComponentMoveUpButton
            // 
            this.ComponentMoveUpButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ComponentMoveUpButton.ImageIndex = 5;
            this.ComponentMoveUpButton.ImageList = this.ToolBarImageList;
            this.ComponentMoveUpButton.Location = new System.Drawing.Point(120, 8);
            this.ComponentMoveUpButton.Name = "ComponentMoveUpButton";
            this.ComponentMoveUpButton.Size = new System.Drawing.Size(40, 40);
            this.ComponentMoveUpButton.TabIndex = 7;
            this.ComponentMoveUpButton.Click += new System.EventHandler(this.ComponentMoveUpButton_Click);
            // 
            // DeleteComponentButton
            // 
            this.DeleteComponentButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DeleteComponentButton.ImageIndex = 4;
            this.DeleteComponentButton.ImageList = this.ToolBarImageList;
            this.DeleteComponentButton.Location = new System.Drawing.Point(56, 8);
            this.DeleteComponentButton.Name = "DeleteComponentButton";
            this.DeleteComponentButton.Size = new System.Drawing.Size(40, 40);
            this.DeleteComponentButton.TabIndex = 6;
            this.DeleteComponentButton.Click += new System.EventHandler(this.DeleteComponentButton_Click);
            // 
            // AddComponentButton
            // 
            this.AddComponentButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.AddComponentButton.ImageIndex = 3;
            this.AddComponentButton.ImageList = this.ToolBarImageList;
            this.AddComponentButton.Location = new System.Drawing.Point(8, 8);
            this.AddComponentButton.Name = "AddComponentButton";
            this.AddComponentButton.Size = new System.Drawing.Size(40, 40);
            this.AddComponentButton.TabIndex = 5;
            this.AddComponentButton.Click += new System.EventHandler(this.AddComponentButton_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.currentOperationLabel);
            this.tabPage4.Controls.Add(this.componentNameLabel);
            this.tabPage4.Controls.Add(this.componentProgressPercentLabel);
            this.tabPage4.Controls.Add(this.totalProgressPercentLabel);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.totalProgressBar);
            this.tabPage4.Controls.Add(this.componentProgressBar);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.ImageIndex = 2;
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(624, 285);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Messages";
            // 
            // currentOperationLabel
            // 
            this.currentOperationLabel.AutoSize = true;
            this.currentOperationLabel.Location = new System.Drawing.Point(16, 119);
            this.currentOperationLabel.Name = "currentOperationLabel";
            this.currentOperationLabel.Size = new System.Drawing.Size(0, 13);
            this.currentOperationLabel.TabIndex = 10;
            // 
            // componentNameLabel
            // 
            this.componentNameLabel.AutoSize = true;
            this.componentNameLabel.Location = new System.Drawing.Point(16, 191);
            this.componentNameLabel.Name = "componentNameLabel";
            this.componentNameLabel.Size = new System.Drawing.Size(0, 13);
            this.componentNameLabel.TabIndex = 9;
            // 
            // componentProgressPercentLabel
            // 
            this.componentProgressPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.componentProgressPercentLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.componentProgressPercentLabel.Location = new System.Drawing.Point(538, 120);
            this.componentProgressPercentLabel.Name = "componentProgressPercentLabel";
            this.componentProgressPercentLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.componentProgressPercentLabel.Size = new System.Drawing.Size(61, 13);
            this.componentProgressPercentLabel.TabIndex = 4;
            this.componentProgressPercentLabel.Text = "0";
            this.componentProgressPercentLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // totalProgressPercentLabel
            // 
            this.totalProgressPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalProgressPercentLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.totalProgressPercentLabel.Location = new System.Drawing.Point(546, 191);
            this.totalProgressPercentLabel.Name = "totalProgressPercentLabel";
            this.totalProgressPercentLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.totalProgressPercentLabel.Size = new System.Drawing.Size(53, 13);
            this.totalProgressPercentLabel.TabIndex = 3;
            this.totalProgressPercentLabel.Text = "0";
            this.totalProgressPercentLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(597, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "%";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(597, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "%";
            // 
            // totalProgressBar
            // 
            this.totalProgressBar.Location = new System.Drawing.Point(16, 165);
            this.totalProgressBar.Name = "totalProgressBar";
            this.totalProgressBar.Size = new System.Drawing.Size(592, 23);
            this.totalProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.totalProgressBar.TabIndex = 2;
            // 
            // componentProgressBar
            // 
            this.componentProgressBar.Location = new System.Drawing.Point(16, 94);
            this.componentProgressBar.Name = "componentProgressBar";
            this.componentProgressBar.Size = new System.Drawing.Size(592, 23);
            this.componentProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.componentProgressBar.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Current component\'s progress";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Total progress";
            // 
            // TabControlImageList
            // 
            this.TabControlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabControlImageList.ImageStream")));
            this.TabControlImageList.TransparentColor = System.Drawing.Color.White;
            this.TabControlImageList.Images.SetKeyName(0, "");
            this.TabControlImageList.Images.SetKeyName(1, "");
            this.TabControlImageList.Images.SetKeyName(2, "");
            // 
            // OutputFileDialog
            // 
            this.OutputFileDialog.DefaultExt = "per";
            this.OutputFileDialog.Filter = "Trace32 Perfile|*.per";
            this.OutputFileDialog.Title = "Output File Localization";
            // 
            // SchemaAddBrowseDialog
            // 
            this.SchemaAddBrowseDialog.Filter = "SpiritXML Schema File|*.xsd";
            this.SchemaAddBrowseDialog.Title = "Add Schema Location";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(640, 411);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.AppStatusBar);
            this.Controls.Add(this.ToolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(656, 450);
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(656, 450);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "SpiritXML - PER Converter 1.1 - Belverix GmbH";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.AppStatusBar1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox GeneratePhCheckbox;
        private System.Windows.Forms.RadioButton GeneratePhBaseRadio;
        private System.Windows.Forms.RadioButton GeneratePhRelativeRadio;
    }
}
