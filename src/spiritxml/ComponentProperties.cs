/*
 * A modal Windows Forms dialog for editing one component's settings: name, XML file, base address,
 * memory class, perfile layout, default bit-field number formats, allowed access widths and the
 * register-array limit. The input controls are public fields, so code outside the form can fill
 * them in before showing it and read them back afterwards. When a control gets focus, its Enter
 * handler writes an explanation into the read-only help box, and each check box enables or
 * disables the input that depends on it. OK validates and trims the text fields in a fixed order
 * and sets DialogResult to OK only when every check passes. "Restore default" resets most settings
 * but leaves the name, XML file and base address as they are.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace spiritxml {
	/// <summary>
	/// Description of ComponentProperties.
	/// </summary>
	public partial class ComponentProperties : System.Windows.Forms.Form {
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// These input controls are public so code outside the form can preset and read them; the
		/// labels, group boxes and help box stay private.
		/// </summary>
		public System.Windows.Forms.CheckBox ExcludeCheckBox;
		public System.Windows.Forms.TextBox ComponentName;
		public System.Windows.Forms.TextBox ComponentFileName;
		public System.Windows.Forms.TextBox BaseAddress;
		public System.Windows.Forms.TextBox GroupPrefix;
		public System.Windows.Forms.Button ComponentFileBrowseButton;
		/// <summary>
		/// Filtered to *.xml with "xml" as the default extension; it is used only by the browse
		/// button handler.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog ComponentFileBrowseDialog;
		public System.Windows.Forms.CheckBox OpenTreeCheckBox;
		/// <summary>
		/// Limited by the designer to the range 1..5. "Restore default" sets it to 4.
		/// </summary>
		public System.Windows.Forms.NumericUpDown NumberOfColumns;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.CheckBox DecreaseColumnsCheckBox;
		public System.Windows.Forms.TextBox CharactersInLine;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.RadioButton bitfield1dec;
		public System.Windows.Forms.RadioButton bitfield1hex;
		public System.Windows.Forms.RadioButton bitfield1bin;
		public System.Windows.Forms.RadioButton bitfield2dec;
		public System.Windows.Forms.RadioButton bitfield2hex;
		public System.Windows.Forms.RadioButton bitfield2bin;
		public System.Windows.Forms.RadioButton bitfield3dec;
		public System.Windows.Forms.RadioButton bitfield3hex;
		public System.Windows.Forms.RadioButton bitfield3bin;
		public System.Windows.Forms.RadioButton bitfield4dec;
		public System.Windows.Forms.RadioButton bitfield4hex;
		public System.Windows.Forms.RadioButton bitfield4bin;
		public System.Windows.Forms.RadioButton bitfield5dec;
		public System.Windows.Forms.RadioButton bitfield5hex;
		public System.Windows.Forms.RadioButton bitfield5bin;
		private System.Windows.Forms.GroupBox groupBox6;
		/// <summary>
		/// Read-only and not a tab stop. Every Enter handler overwrites its text, so it always
		/// describes the control that most recently got focus.
		/// </summary>
		private System.Windows.Forms.RichTextBox HelpBox;
		/// <summary>
		/// The "Restore default" button, handled by button1_Click.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		public System.Windows.Forms.CheckBox arrayLimitEnable;
		public System.Windows.Forms.TextBox arrayLimit;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Enabled only while AllowByte is unchecked. Its list holds only the wider widths (WORD,
		/// TBYTE, LONG, QUAD), and the other Instead boxes follow the same pattern with shorter
		/// lists.
		/// </summary>
		public System.Windows.Forms.ComboBox InsteadByte;
		public System.Windows.Forms.CheckBox AllowByte;
		public System.Windows.Forms.ComboBox InsteadWord;
		public System.Windows.Forms.CheckBox AllowWord;
		public System.Windows.Forms.ComboBox InsteadTbyte;
		public System.Windows.Forms.CheckBox AllowTbyte;
		public System.Windows.Forms.ComboBox InsteadLong;
		public System.Windows.Forms.CheckBox AllowLong;
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// InitializeComponent must run before any control field is used, because it creates every
		/// control and wires up all event handlers.
		/// </summary>
		public ComponentProperties()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call; the base class
			// then disposes the form and its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ComponentProperties));
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ExcludeCheckBox = new System.Windows.Forms.CheckBox();
			this.ComponentName = new System.Windows.Forms.TextBox();
			this.ComponentFileName = new System.Windows.Forms.TextBox();
			this.BaseAddress = new System.Windows.Forms.TextBox();
			this.GroupPrefix = new System.Windows.Forms.TextBox();
			this.ComponentFileBrowseButton = new System.Windows.Forms.Button();
			this.OpenTreeCheckBox = new System.Windows.Forms.CheckBox();
			this.NumberOfColumns = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.DecreaseColumnsCheckBox = new System.Windows.Forms.CheckBox();
			this.CharactersInLine = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ComponentFileBrowseDialog = new System.Windows.Forms.OpenFileDialog();
			this.bitfield1dec = new System.Windows.Forms.RadioButton();
			this.bitfield1hex = new System.Windows.Forms.RadioButton();
			this.bitfield1bin = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bitfield2dec = new System.Windows.Forms.RadioButton();
			this.bitfield2hex = new System.Windows.Forms.RadioButton();
			this.bitfield2bin = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.bitfield3dec = new System.Windows.Forms.RadioButton();
			this.bitfield3hex = new System.Windows.Forms.RadioButton();
			this.bitfield3bin = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.bitfield4dec = new System.Windows.Forms.RadioButton();
			this.bitfield4hex = new System.Windows.Forms.RadioButton();
			this.bitfield4bin = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.bitfield5dec = new System.Windows.Forms.RadioButton();
			this.bitfield5hex = new System.Windows.Forms.RadioButton();
			this.bitfield5bin = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.HelpBox = new System.Windows.Forms.RichTextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.arrayLimitEnable = new System.Windows.Forms.CheckBox();
			this.arrayLimit = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.InsteadLong = new System.Windows.Forms.ComboBox();
			this.AllowLong = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.InsteadTbyte = new System.Windows.Forms.ComboBox();
			this.AllowTbyte = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.InsteadWord = new System.Windows.Forms.ComboBox();
			this.AllowWord = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.InsteadByte = new System.Windows.Forms.ComboBox();
			this.AllowByte = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize)(this.NumberOfColumns)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(248, 480);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 18;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(336, 480);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 19;
			this.CancelButton.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Name = "label1";
			this.label1.TabIndex = 2;
			this.label1.Text = "Component Name:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "Component XML File:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 104);
			this.label3.Name = "label3";
			this.label3.TabIndex = 7;
			this.label3.Text = "Base Address:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 136);
			this.label4.Name = "label4";
			this.label4.TabIndex = 9;
			this.label4.Text = "Memory Class:";
			// 
			// ExcludeCheckBox
			// 
			this.ExcludeCheckBox.Location = new System.Drawing.Point(16, 8);
			this.ExcludeCheckBox.Name = "ExcludeCheckBox";
			this.ExcludeCheckBox.Size = new System.Drawing.Size(136, 24);
			this.ExcludeCheckBox.TabIndex = 1;
			this.ExcludeCheckBox.Text = "Excluded from perfile";
			this.ExcludeCheckBox.Enter += new System.EventHandler(this.ExcludeCheckBox_Enter);
			// 
			// ComponentName
			// 
			this.ComponentName.Location = new System.Drawing.Point(136, 40);
			this.ComponentName.Name = "ComponentName";
			this.ComponentName.Size = new System.Drawing.Size(248, 20);
			this.ComponentName.TabIndex = 3;
			this.ComponentName.Text = "textBox1";
			this.ComponentName.Enter += new System.EventHandler(this.ComponentName_Enter);
			// 
			// ComponentFileName
			// 
			this.ComponentFileName.Location = new System.Drawing.Point(136, 72);
			this.ComponentFileName.Name = "ComponentFileName";
			this.ComponentFileName.Size = new System.Drawing.Size(224, 20);
			this.ComponentFileName.TabIndex = 5;
			this.ComponentFileName.Text = "textBox2";
			this.ComponentFileName.Enter += new System.EventHandler(this.ComponentFileName_Enter);
			// 
			// BaseAddress
			// 
			this.BaseAddress.Location = new System.Drawing.Point(136, 104);
			this.BaseAddress.Name = "BaseAddress";
			this.BaseAddress.Size = new System.Drawing.Size(96, 20);
			this.BaseAddress.TabIndex = 8;
			this.BaseAddress.Text = "textBox3";
			this.BaseAddress.Enter += new System.EventHandler(this.BaseAddress_Enter);
			// 
			// GroupPrefix
			// 
			this.GroupPrefix.Location = new System.Drawing.Point(136, 136);
			this.GroupPrefix.Name = "GroupPrefix";
			this.GroupPrefix.Size = new System.Drawing.Size(96, 20);
			this.GroupPrefix.TabIndex = 10;
			this.GroupPrefix.Text = "textBox4";
			this.GroupPrefix.Enter += new System.EventHandler(this.GroupPrefix_Enter);
			// 
			// ComponentFileBrowseButton
			// 
			this.ComponentFileBrowseButton.Location = new System.Drawing.Point(360, 72);
			this.ComponentFileBrowseButton.Name = "ComponentFileBrowseButton";
			this.ComponentFileBrowseButton.Size = new System.Drawing.Size(25, 20);
			this.ComponentFileBrowseButton.TabIndex = 6;
			this.ComponentFileBrowseButton.Text = "...";
			this.ComponentFileBrowseButton.Click += new System.EventHandler(this.ComponentFileBrowseButton_Click);
			// 
			// OpenTreeCheckBox
			// 
			this.OpenTreeCheckBox.Location = new System.Drawing.Point(16, 304);
			this.OpenTreeCheckBox.Name = "OpenTreeCheckBox";
			this.OpenTreeCheckBox.Size = new System.Drawing.Size(360, 24);
			this.OpenTreeCheckBox.TabIndex = 23;
			this.OpenTreeCheckBox.Text = "Automatically open tree with this component when perfile is loaded";
			this.OpenTreeCheckBox.Enter += new System.EventHandler(this.OpenTreeCheckBox_Enter);
			// 
			// NumberOfColumns
			// 
			this.NumberOfColumns.Location = new System.Drawing.Point(128, 14);
			this.NumberOfColumns.Maximum = new System.Decimal(new int[] {
									5,
									0,
									0,
									0});
			this.NumberOfColumns.Minimum = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.NumberOfColumns.Name = "NumberOfColumns";
			this.NumberOfColumns.Size = new System.Drawing.Size(40, 20);
			this.NumberOfColumns.TabIndex = 10;
			this.NumberOfColumns.Value = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.NumberOfColumns.Enter += new System.EventHandler(this.NumberOfColumns_Enter);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 23);
			this.label5.TabIndex = 14;
			this.label5.Text = "Number of columns:";
			// 
			// DecreaseColumnsCheckBox
			// 
			this.DecreaseColumnsCheckBox.Location = new System.Drawing.Point(16, 48);
			this.DecreaseColumnsCheckBox.Name = "DecreaseColumnsCheckBox";
			this.DecreaseColumnsCheckBox.Size = new System.Drawing.Size(280, 24);
			this.DecreaseColumnsCheckBox.TabIndex = 11;
			this.DecreaseColumnsCheckBox.Text = "Decrease number of columns if tree width exceeds";
			this.DecreaseColumnsCheckBox.CheckedChanged += new System.EventHandler(this.DecreaseColumnsCheckBox_CheckedChanged);
			this.DecreaseColumnsCheckBox.Enter += new System.EventHandler(this.DecreaseColumnsCheckBox_Enter);
			// 
			// CharactersInLine
			// 
			this.CharactersInLine.Location = new System.Drawing.Point(296, 48);
			this.CharactersInLine.Name = "CharactersInLine";
			this.CharactersInLine.Size = new System.Drawing.Size(32, 20);
			this.CharactersInLine.TabIndex = 12;
			this.CharactersInLine.Text = "80";
			this.CharactersInLine.Enter += new System.EventHandler(this.CharactersInLine_Enter);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(336, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 23);
			this.label6.TabIndex = 17;
			this.label6.Text = "characters.";
			// 
			// ComponentFileBrowseDialog
			// 
			this.ComponentFileBrowseDialog.DefaultExt = "xml";
			this.ComponentFileBrowseDialog.Filter = "Spirit XML files|*.xml";
			// 
			// bitfield1dec
			// 
			this.bitfield1dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield1dec.Name = "bitfield1dec";
			this.bitfield1dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield1dec.TabIndex = 13;
			this.bitfield1dec.Text = "Dec";
			this.bitfield1dec.Enter += new System.EventHandler(this.bitfield1dec_Enter);
			// 
			// bitfield1hex
			// 
			this.bitfield1hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield1hex.Name = "bitfield1hex";
			this.bitfield1hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield1hex.TabIndex = 13;
			this.bitfield1hex.Text = "Hex";
			this.bitfield1hex.Enter += new System.EventHandler(this.bitfield1hex_Enter);
			// 
			// bitfield1bin
			// 
			this.bitfield1bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield1bin.Name = "bitfield1bin";
			this.bitfield1bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield1bin.TabIndex = 13;
			this.bitfield1bin.Text = "Bin";
			this.bitfield1bin.Enter += new System.EventHandler(this.bitfield1bin_Enter);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.bitfield1dec);
			this.groupBox1.Controls.Add(this.bitfield1hex);
			this.groupBox1.Controls.Add(this.bitfield1bin);
			this.groupBox1.Location = new System.Drawing.Point(8, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 40);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1-bit field";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bitfield2dec);
			this.groupBox2.Controls.Add(this.bitfield2hex);
			this.groupBox2.Controls.Add(this.bitfield2bin);
			this.groupBox2.Location = new System.Drawing.Point(192, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(176, 40);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "2-bit field";
			// 
			// bitfield2dec
			// 
			this.bitfield2dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield2dec.Name = "bitfield2dec";
			this.bitfield2dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield2dec.TabIndex = 14;
			this.bitfield2dec.Text = "Dec";
			this.bitfield2dec.Enter += new System.EventHandler(this.bitfield2dec_Enter);
			// 
			// bitfield2hex
			// 
			this.bitfield2hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield2hex.Name = "bitfield2hex";
			this.bitfield2hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield2hex.TabIndex = 14;
			this.bitfield2hex.Text = "Hex";
			this.bitfield2hex.Enter += new System.EventHandler(this.bitfield2hex_Enter);
			// 
			// bitfield2bin
			// 
			this.bitfield2bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield2bin.Name = "bitfield2bin";
			this.bitfield2bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield2bin.TabIndex = 14;
			this.bitfield2bin.Text = "Bin";
			this.bitfield2bin.Enter += new System.EventHandler(this.bitfield2bin_Enter);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.bitfield3dec);
			this.groupBox3.Controls.Add(this.bitfield3hex);
			this.groupBox3.Controls.Add(this.bitfield3bin);
			this.groupBox3.Location = new System.Drawing.Point(8, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(176, 40);
			this.groupBox3.TabIndex = 25;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "3-bit field";
			// 
			// bitfield3dec
			// 
			this.bitfield3dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield3dec.Name = "bitfield3dec";
			this.bitfield3dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield3dec.TabIndex = 15;
			this.bitfield3dec.Text = "Dec";
			this.bitfield3dec.Enter += new System.EventHandler(this.bitfield3dec_Enter);
			// 
			// bitfield3hex
			// 
			this.bitfield3hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield3hex.Name = "bitfield3hex";
			this.bitfield3hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield3hex.TabIndex = 15;
			this.bitfield3hex.Text = "Hex";
			this.bitfield3hex.Enter += new System.EventHandler(this.bitfield3hex_Enter);
			// 
			// bitfield3bin
			// 
			this.bitfield3bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield3bin.Name = "bitfield3bin";
			this.bitfield3bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield3bin.TabIndex = 15;
			this.bitfield3bin.Text = "Bin";
			this.bitfield3bin.Enter += new System.EventHandler(this.bitfield3bin_Enter);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.bitfield4dec);
			this.groupBox4.Controls.Add(this.bitfield4hex);
			this.groupBox4.Controls.Add(this.bitfield4bin);
			this.groupBox4.Location = new System.Drawing.Point(192, 72);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(176, 40);
			this.groupBox4.TabIndex = 26;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "4-bit field";
			// 
			// bitfield4dec
			// 
			this.bitfield4dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield4dec.Name = "bitfield4dec";
			this.bitfield4dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield4dec.TabIndex = 16;
			this.bitfield4dec.Text = "Dec";
			this.bitfield4dec.Enter += new System.EventHandler(this.bitfield4dec_Enter);
			// 
			// bitfield4hex
			// 
			this.bitfield4hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield4hex.Name = "bitfield4hex";
			this.bitfield4hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield4hex.TabIndex = 16;
			this.bitfield4hex.Text = "Hex";
			this.bitfield4hex.Enter += new System.EventHandler(this.bitfield4hex_Enter);
			// 
			// bitfield4bin
			// 
			this.bitfield4bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield4bin.Name = "bitfield4bin";
			this.bitfield4bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield4bin.TabIndex = 16;
			this.bitfield4bin.Text = "Bin";
			this.bitfield4bin.Enter += new System.EventHandler(this.bitfield4bin_Enter);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.bitfield5dec);
			this.groupBox5.Controls.Add(this.bitfield5hex);
			this.groupBox5.Controls.Add(this.bitfield5bin);
			this.groupBox5.Location = new System.Drawing.Point(8, 120);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(176, 40);
			this.groupBox5.TabIndex = 27;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "5-bit field";
			// 
			// bitfield5dec
			// 
			this.bitfield5dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield5dec.Name = "bitfield5dec";
			this.bitfield5dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield5dec.TabIndex = 17;
			this.bitfield5dec.Text = "Dec";
			this.bitfield5dec.Enter += new System.EventHandler(this.bitfield5dec_Enter);
			// 
			// bitfield5hex
			// 
			this.bitfield5hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield5hex.Name = "bitfield5hex";
			this.bitfield5hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield5hex.TabIndex = 17;
			this.bitfield5hex.Text = "Hex";
			this.bitfield5hex.Enter += new System.EventHandler(this.bitfield5hex_Enter);
			// 
			// bitfield5bin
			// 
			this.bitfield5bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield5bin.Name = "bitfield5bin";
			this.bitfield5bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield5bin.TabIndex = 17;
			this.bitfield5bin.Text = "Bin";
			this.bitfield5bin.Enter += new System.EventHandler(this.bitfield5bin_Enter);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.groupBox1);
			this.groupBox6.Controls.Add(this.groupBox5);
			this.groupBox6.Controls.Add(this.groupBox3);
			this.groupBox6.Controls.Add(this.groupBox4);
			this.groupBox6.Controls.Add(this.groupBox2);
			this.groupBox6.Location = new System.Drawing.Point(16, 96);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(376, 168);
			this.groupBox6.TabIndex = 28;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Default formats of numeric values in bit fields";
			// 
			// HelpBox
			// 
			this.HelpBox.BackColor = System.Drawing.SystemColors.Control;
			this.HelpBox.Location = new System.Drawing.Point(8, 416);
			this.HelpBox.Name = "HelpBox";
			this.HelpBox.ReadOnly = true;
			this.HelpBox.Size = new System.Drawing.Size(416, 48);
			this.HelpBox.TabIndex = 9;
			this.HelpBox.TabStop = false;
			this.HelpBox.Text = "This dialog allows You to change properties for each components separatelly";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(24, 480);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(104, 23);
			this.button1.TabIndex = 12;
			this.button1.TabStop = false;
			this.button1.Text = "Restore default";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(352, 336);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 23);
			this.label7.TabIndex = 25;
			this.label7.Text = "items.";
			// 
			// arrayLimitEnable
			// 
			this.arrayLimitEnable.Checked = true;
			this.arrayLimitEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.arrayLimitEnable.Location = new System.Drawing.Point(16, 328);
			this.arrayLimitEnable.Name = "arrayLimitEnable";
			this.arrayLimitEnable.Size = new System.Drawing.Size(296, 24);
			this.arrayLimitEnable.TabIndex = 24;
			this.arrayLimitEnable.Text = "Create data.dump button if register array size exceeds";
			this.arrayLimitEnable.CheckedChanged += new System.EventHandler(this.arrayLimitEnable_CheckedChanged);
			this.arrayLimitEnable.Enter += new System.EventHandler(this.arrayLimitEnable_Enter);
			// 
			// arrayLimit
			// 
			this.arrayLimit.Location = new System.Drawing.Point(312, 328);
			this.arrayLimit.Name = "arrayLimit";
			this.arrayLimit.Size = new System.Drawing.Size(36, 20);
			this.arrayLimit.TabIndex = 25;
			this.arrayLimit.Text = "256";
			this.arrayLimit.Enter += new System.EventHandler(this.arrayLimit_Enter);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.HotTrack = true;
			this.tabControl1.Location = new System.Drawing.Point(8, 16);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(416, 392);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.InsteadLong);
			this.tabPage1.Controls.Add(this.AllowLong);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.InsteadTbyte);
			this.tabPage1.Controls.Add(this.AllowTbyte);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.InsteadWord);
			this.tabPage1.Controls.Add(this.AllowWord);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.InsteadByte);
			this.tabPage1.Controls.Add(this.AllowByte);
			this.tabPage1.Controls.Add(this.BaseAddress);
			this.tabPage1.Controls.Add(this.arrayLimitEnable);
			this.tabPage1.Controls.Add(this.GroupPrefix);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.ComponentFileBrowseButton);
			this.tabPage1.Controls.Add(this.OpenTreeCheckBox);
			this.tabPage1.Controls.Add(this.arrayLimit);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.ExcludeCheckBox);
			this.tabPage1.Controls.Add(this.ComponentName);
			this.tabPage1.Controls.Add(this.ComponentFileName);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(408, 366);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(288, 270);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 17);
			this.label11.TabIndex = 22;
			this.label11.Text = "instead";
			// 
			// InsteadLong
			// 
			this.InsteadLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadLong.Enabled = false;
			this.InsteadLong.Items.AddRange(new object[] {
									"QUAD"});
			this.InsteadLong.Location = new System.Drawing.Point(192, 264);
			this.InsteadLong.Name = "InsteadLong";
			this.InsteadLong.Size = new System.Drawing.Size(88, 21);
			this.InsteadLong.TabIndex = 21;
			this.InsteadLong.Enter += new System.EventHandler(this.InsteadLong_Enter);
			// 
			// AllowLong
			// 
			this.AllowLong.Checked = true;
			this.AllowLong.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowLong.Location = new System.Drawing.Point(16, 264);
			this.AllowLong.Name = "AllowLong";
			this.AllowLong.Size = new System.Drawing.Size(176, 24);
			this.AllowLong.TabIndex = 20;
			this.AllowLong.Text = "Allow LONG accesses or use";
			this.AllowLong.CheckedChanged += new System.EventHandler(this.AllowLong_CheckedChanged);
			this.AllowLong.Enter += new System.EventHandler(this.AllowLong_Enter);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(288, 238);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 17);
			this.label10.TabIndex = 19;
			this.label10.Text = "instead";
			// 
			// InsteadTbyte
			// 
			this.InsteadTbyte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadTbyte.Enabled = false;
			this.InsteadTbyte.Items.AddRange(new object[] {
									"LONG",
									"QUAD"});
			this.InsteadTbyte.Location = new System.Drawing.Point(192, 232);
			this.InsteadTbyte.Name = "InsteadTbyte";
			this.InsteadTbyte.Size = new System.Drawing.Size(88, 21);
			this.InsteadTbyte.TabIndex = 18;
			this.InsteadTbyte.Enter += new System.EventHandler(this.InsteadTbyte_Enter);
			// 
			// AllowTbyte
			// 
			this.AllowTbyte.Checked = true;
			this.AllowTbyte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowTbyte.Location = new System.Drawing.Point(16, 232);
			this.AllowTbyte.Name = "AllowTbyte";
			this.AllowTbyte.Size = new System.Drawing.Size(176, 24);
			this.AllowTbyte.TabIndex = 17;
			this.AllowTbyte.Text = "Allow TBYTE accesses or use";
			this.AllowTbyte.CheckedChanged += new System.EventHandler(this.AllowTbyte_CheckedChanged);
			this.AllowTbyte.Enter += new System.EventHandler(this.AllowTbyte_Enter);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(288, 206);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 16;
			this.label9.Text = "instead";
			// 
			// InsteadWord
			// 
			this.InsteadWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadWord.Enabled = false;
			this.InsteadWord.Items.AddRange(new object[] {
									"TBYTE",
									"LONG",
									"QUAD"});
			this.InsteadWord.Location = new System.Drawing.Point(192, 200);
			this.InsteadWord.Name = "InsteadWord";
			this.InsteadWord.Size = new System.Drawing.Size(88, 21);
			this.InsteadWord.TabIndex = 15;
			this.InsteadWord.Enter += new System.EventHandler(this.InsteadWord_Enter);
			// 
			// AllowWord
			// 
			this.AllowWord.Checked = true;
			this.AllowWord.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowWord.Location = new System.Drawing.Point(16, 200);
			this.AllowWord.Name = "AllowWord";
			this.AllowWord.Size = new System.Drawing.Size(176, 24);
			this.AllowWord.TabIndex = 14;
			this.AllowWord.Text = "Allow WORD accesses or use";
			this.AllowWord.CheckedChanged += new System.EventHandler(this.AllowWord_CheckedChanged);
			this.AllowWord.Enter += new System.EventHandler(this.AllowWord_Enter);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(288, 175);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 17);
			this.label8.TabIndex = 13;
			this.label8.Text = "instead";
			// 
			// InsteadByte
			// 
			this.InsteadByte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadByte.Enabled = false;
			this.InsteadByte.Items.AddRange(new object[] {
									"WORD",
									"TBYTE",
									"LONG",
									"QUAD"});
			this.InsteadByte.Location = new System.Drawing.Point(192, 170);
			this.InsteadByte.Name = "InsteadByte";
			this.InsteadByte.Size = new System.Drawing.Size(88, 21);
			this.InsteadByte.TabIndex = 12;
			this.InsteadByte.Enter += new System.EventHandler(this.InsteadByte_Enter);
			// 
			// AllowByte
			// 
			this.AllowByte.Checked = true;
			this.AllowByte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowByte.Location = new System.Drawing.Point(16, 170);
			this.AllowByte.Name = "AllowByte";
			this.AllowByte.Size = new System.Drawing.Size(168, 24);
			this.AllowByte.TabIndex = 11;
			this.AllowByte.Text = "Allow BYTE accesses or use";
			this.AllowByte.CheckedChanged += new System.EventHandler(this.AllowByte_CheckedChanged);
			this.AllowByte.Enter += new System.EventHandler(this.AllowByte_Enter);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.NumberOfColumns);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.DecreaseColumnsCheckBox);
			this.tabPage2.Controls.Add(this.CharactersInLine);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(408, 366);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Perfile Layout";
			// 
			// ComponentProperties
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(434, 517);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.HelpBox);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(440, 544);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(440, 544);
			this.Name = "ComponentProperties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Component Properties";
			((System.ComponentModel.ISupportInitialize)(this.NumberOfColumns)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// CharactersInLine is editable only while column reduction is on. When it is disabled,
		/// OKButton_Click replaces invalid text with "80" instead of reporting an error.
		/// </summary>
		private void DecreaseColumnsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			CharactersInLine.Enabled = DecreaseColumnsCheckBox.Checked;
		}
		/// <summary>
		/// Same pattern as above: when arrayLimit is disabled, invalid text is replaced with "256"
		/// on OK instead of blocking the dialog.
		/// </summary>
		private void arrayLimitEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			arrayLimit.Enabled = arrayLimitEnable.Checked;
		}
		
		/// <summary>
		/// Runs for the OK button and, because the form's AcceptButton is OKButton, also for the
		/// Enter key. The fields are checked in order: name, XML file, base address, memory class,
		/// character count, then array limit. Each one is trimmed as soon as it passes. If a later
		/// field fails, the earlier fields stay trimmed, DialogResult is not set, and the form
		/// stays open with focus on the bad field.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Match match;
			Group group;
			
			// Needs at least one character that is neither a space nor a tab, so an empty or
			// blank-only name is rejected. Other whitespace, such as newlines, is not treated as
			// blank.
			if( !Regex.IsMatch( ComponentName.Text, @"^[ \t]*[^ \t].*[ \t]*$" ) )
			{
				MessageBox.Show( "Component name must not be empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				ComponentName.Focus();
				return;
			}
			// The lazy group together with the trailing [ \t]* strips spaces and tabs from both
			// ends while keeping inner ones. For example, "  uart 0\t" becomes "uart 0".
			match = Regex.Match( ComponentName.Text, @"^[ \t]*([^ \t].*?)[ \t]*$" );
			group = match.Groups[1];
			ComponentName.Text = group.Value;
			
			if( !Regex.IsMatch( ComponentFileName.Text, @"^[ \t]*[^ \t].*[ \t]*$" ) )
			{
				MessageBox.Show( "Component XML file must be specified.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				ComponentFileName.Focus();
				return;
			}
			match = Regex.Match( ComponentFileName.Text, @"^[ \t]*([^ \t].*?)[ \t]*$" );
			group = match.Groups[1];
			ComponentFileName.Text = group.Value;
			
			// Only a lowercase "0x" followed by 1 to 8 hex digits is accepted, with optional
			// surrounding spaces or tabs. "0X10", "10" and "0x123456789" all fail.
			if( !Regex.IsMatch( BaseAddress.Text, @"^[ \t]*0x[0-9a-fA-F]{1,8}[ \t]*$" ) )
			{
				MessageBox.Show( "Base address is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				BaseAddress.Focus();
				return;
			}
			// Keeps only the "0x…" token, so " 0x4000 " is stored as "0x4000". The digits keep the
			// case the user typed.
			match = Regex.Match( BaseAddress.Text, @"^[ \t]*(0x[0-9a-fA-F]{1,8})[ \t]*$" );
			group = match.Groups[1];
			BaseAddress.Text = group.Value;
			
			// The memory class must be a single token with no inner spaces or tabs: "d" passes, "a
			// b" fails.
			if( !Regex.IsMatch( GroupPrefix.Text, @"^[ \t]*[^ \t]+[ \t]*$" ) )
			{
				MessageBox.Show( "Memory class is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				GroupPrefix.Focus();
				return;
			}
			match = Regex.Match( GroupPrefix.Text, @"^[ \t]*([^ \t]+)[ \t]*$" );
			group = match.Groups[1];
			GroupPrefix.Text = group.Value;
			
			// Only unsigned decimal digits are accepted, so a sign, a decimal point or an empty
			// field fails this test.
			if( !Regex.IsMatch( CharactersInLine.Text, @"^[ \t]*[0-9]+[ \t]*$" ) )
			{
				if( CharactersInLine.Enabled )
				{
					MessageBox.Show( "Number of characters in line is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
					CharactersInLine.Focus();
					return;
				}
				// When the field is disabled, its content does not matter to the user, so it is
				// silently reset to "80". This lets the normalizing match below succeed.
				CharactersInLine.Text = "80";
			}
			// Strips leading zeros while keeping at least one digit, because [0-9]+ must still
			// match. For example, "0080" becomes "80", and "000" becomes "0" after [0]* backtracks
			// by one zero.
			match = Regex.Match( CharactersInLine.Text, @"^[ \t]*[0]*([0-9]+)[ \t]*$" );
			group = match.Groups[1];
			CharactersInLine.Text = group.Value;
			if( CharactersInLine.Text.CompareTo( "" ) == 0 )
				CharactersInLine.Text = "0";

			// Same validation as the character count. Here the fallback for a disabled field is
			// "256", which matches the designer's initial text.
			if( !Regex.IsMatch( arrayLimit.Text, @"^[ \t]*[0-9]+[ \t]*$" ) )
			{
				if( arrayLimit.Enabled )
				{
					MessageBox.Show( "Number of items in array is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
					arrayLimit.Focus();
					return;
				}
				arrayLimit.Text = "256";
			}
			// Leading zeros are removed in the same way, so "0256" is stored as "256".
			match = Regex.Match( arrayLimit.Text, @"^[ \t]*[0]*([0-9]+)[ \t]*$" );
			group = match.Groups[1];
			arrayLimit.Text = group.Value;
			if( arrayLimit.Text.CompareTo( "" ) == 0 )
				arrayLimit.Text = "0";

			// Setting DialogResult closes a form shown with ShowDialog. This is the only path that
			// returns OK, so every field is validated and normalized when the caller reads it.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Resets every option except the name, XML file and base address to built-in defaults.
		/// These defaults partly differ from the designer's initial state: the designer starts with
		/// 1 column, while this sets 4 columns and memory class "d".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int defaultNumberOfColumns = 4;
			bool defaultDecreaseColumns = false;
			string defaultMaxCharsInLine = "80";
			string defaultMemoryClass = "d";
			bool defaultBitfield1formatBin = false;
			bool defaultBitfield1formatHex = false;
			bool defaultBitfield1formatDec = true;
			bool defaultBitfield2formatBin = false;
			bool defaultBitfield2formatHex = false;
			bool defaultBitfield2formatDec = true;
			bool defaultBitfield3formatBin = false;
			bool defaultBitfield3formatHex = false;
			bool defaultBitfield3formatDec = true;
			bool defaultBitfield4formatBin = false;
			bool defaultBitfield4formatHex = false;
			bool defaultBitfield4formatDec = true;
			bool defaultBitfield5formatBin = false;
			bool defaultBitfield5formatHex = false;
			bool defaultBitfield5formatDec = true;
			bool defaultExclude = false;
			bool defaultOpenTree = false;
			bool defaultAllowBYTE = true;
			bool defaultAllowWORD = true;
			bool defaultAllowTBYTE = true;
			bool defaultAllowLONG = true;
			// An index into each Instead box's own list, so 0 picks its first item. For example,
			// it selects WORD for InsteadByte and QUAD for InsteadLong.
			int defaultInsteadBYTE = 0; //index
			int defaultInsteadWORD = 0; //index
			int defaultInsteadTBYTE = 0; //index
			int defaultInsteadLONG = 0; //index
			bool defaultArrayLimitEnable = true;
			string defaultArrayLimit = "256";
			
			ExcludeCheckBox.Checked = defaultExclude;
			GroupPrefix.Text = defaultMemoryClass;
			OpenTreeCheckBox.Checked = defaultOpenTree;
			
			NumberOfColumns.Value = (decimal)defaultNumberOfColumns;
			DecreaseColumnsCheckBox.Checked = defaultDecreaseColumns;
			// Enabled is set directly because CheckedChanged does not fire when the check box
			// already has the default state. Without this line, the dependent field could keep a
			// stale enabled state.
			CharactersInLine.Enabled = defaultDecreaseColumns;
			CharactersInLine.Text = defaultMaxCharsInLine;
			arrayLimitEnable.Checked = defaultArrayLimitEnable;
			arrayLimit.Enabled = defaultArrayLimitEnable;
			arrayLimit.Text = defaultArrayLimit;
			
			// Within each group box the radio buttons are mutually exclusive. Setting bin and hex
			// to false and then dec to true leaves Dec as the only selection in each of the five
			// groups.
			bitfield1bin.Checked = defaultBitfield1formatBin;
			bitfield1hex.Checked = defaultBitfield1formatHex;
			bitfield1dec.Checked = defaultBitfield1formatDec;
			bitfield2bin.Checked = defaultBitfield2formatBin;
			bitfield2hex.Checked = defaultBitfield2formatHex;
			bitfield2dec.Checked = defaultBitfield2formatDec;
			bitfield3bin.Checked = defaultBitfield3formatBin;
			bitfield3hex.Checked = defaultBitfield3formatHex;
			bitfield3dec.Checked = defaultBitfield3formatDec;
			bitfield4bin.Checked = defaultBitfield4formatBin;
			bitfield4hex.Checked = defaultBitfield4formatHex;
			bitfield4dec.Checked = defaultBitfield4formatDec;
			bitfield5bin.Checked = defaultBitfield5formatBin;
			bitfield5hex.Checked = defaultBitfield5formatHex;
			bitfield5dec.Checked = defaultBitfield5formatDec;

			AllowByte.Checked = defaultAllowBYTE;
			// Same reason as for CharactersInLine. Each Instead box is enabled exactly when its
			// Allow box is unchecked, even if no CheckedChanged event is raised.
			InsteadByte.Enabled = !defaultAllowBYTE;
			InsteadByte.SelectedIndex = defaultInsteadBYTE;
			AllowWord.Checked = defaultAllowWORD;
			InsteadWord.Enabled = !defaultAllowWORD;
			InsteadWord.SelectedIndex = defaultInsteadWORD;
			AllowTbyte.Checked = defaultAllowTBYTE;
			InsteadTbyte.Enabled = !defaultAllowTBYTE;
			InsteadTbyte.SelectedIndex = defaultInsteadTBYTE;
			AllowLong.Checked = defaultAllowLONG;
			InsteadLong.Enabled = !defaultAllowLONG;
			InsteadLong.SelectedIndex = defaultInsteadLONG;
		}

		/// <summary>
		/// The combo box is usable only while the access width is disallowed, which keeps it
		/// consistent with the Allow check box.
		/// </summary>
		private void AllowByte_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadByte.Enabled = !AllowByte.Checked;
		}

		private void AllowWord_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadWord.Enabled = !AllowWord.Checked;
		}

		private void AllowTbyte_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadTbyte.Enabled = !AllowTbyte.Checked;
		}

		private void AllowLong_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadLong.Enabled = !AllowLong.Checked;
		}

		/// <summary>
		/// This and the handlers below react only to focus changes. Each replaces the help box text
		/// and changes no setting.
		/// </summary>
		private void ExcludeCheckBox_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Setting this option causes component to be skipped when generating perfile.";
		}

		/// <summary>
		/// Lets the user pick the component's SPIRIT XML file; OK puts its path into the field.
		/// </summary>
		private void ComponentFileBrowseButton_Click(object sender, System.EventArgs e)
		{
			// The path is copied only on OK. It is stored as the dialog returns it and is trimmed
			// later, when OK is pressed on this form.
			if( ComponentFileBrowseDialog.ShowDialog() == DialogResult.OK )
			{
				ComponentFileName.Text = ComponentFileBrowseDialog.FileName;
			}
		}

		private void ComponentName_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Component name. This name appears as a tittle in a component tree in perfile.";
		}

		private void ComponentFileName_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Component XML file name.";
		}

		private void BaseAddress_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Base address for given component.";
		}

		private void GroupPrefix_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Component memory class. Please refer to TRACE32 manual.";
		}

		private void OpenTreeCheckBox_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "If enabled, TRACE32 opens the component tree automatically after the peripheral file has been displayed.";
		}

		/// <summary>
		/// Shown when the up-down control gets focus. Its value is not validated on OK because the
		/// control itself limits it to 1..5.
		/// </summary>
		private void NumberOfColumns_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "This option defines the number of columns of register fields in TRACE32 peripheral window";
		}

		private void DecreaseColumnsCheckBox_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "If enabled, the number of columns of displayed register fields will be decreased if the width of the tree exceedes defined number of characters. This option prevents from the displayed registers fields not to be fit in narrow window, making the perfile unreadable.";
		}

		private void CharactersInLine_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Maximum number of characters.";
		}

		/// <summary>
		/// The fifteen bit-field handlers differ only in field width (1 to 5 bits) and number
		/// format.
		/// </summary>
		private void bitfield1dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield1hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield1bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield2dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield2hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield2bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield3dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield3hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield3bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield4dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield4hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield4bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield5dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield5hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield5bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		/// <summary>
		/// The check box's CheckedChanged handler separately enables or disables the limit field;
		/// this handler only sets help text.
		/// </summary>
		private void arrayLimitEnable_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "If enabled, register array of size exceeding the specified number of items will be replaced by data.dump button.";
		}

		private void arrayLimit_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Maximum number of items in register array.";
		}

		/// <summary>
		/// The four Allow handlers cover 1, 2, 3 and 4-byte widths in the order BYTE, WORD, TBYTE,
		/// LONG.
		/// </summary>
		private void AllowByte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When enabled, 1-byte accesses are allowed in generated perfile.";
		}

		private void AllowWord_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When enabled, 2-byte accesses are allowed in generated perfile.";
		}

		private void AllowTbyte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When enabled, 3-byte accesses are allowed in generated perfile.";
		}

		private void AllowLong_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "When enabled, 4-byte accesses are allowed in generated perfile.";
		}

		/// <summary>
		/// A disabled control cannot receive focus, so this help text appears only while AllowByte
		/// is unchecked.
		/// </summary>
		private void InsteadByte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Access width to use in perfile instead of 1-byte access.";
		}

		private void InsteadWord_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Access width to use in perfile instead of 2-byte access.";
		}

		private void InsteadTbyte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Access width to use in perfile instead of 3-byte access.";
		}

		/// <summary>
		/// InsteadLong offers QUAD as its only alternative, which is also what "Restore default"
		/// selects.
		/// </summary>
		private void InsteadLong_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text = "Access width to use in perfile instead of 4-byte access.";
		}
	}
}
