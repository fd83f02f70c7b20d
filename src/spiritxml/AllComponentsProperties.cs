/*
 * A modal WinForms dialog that gathers settings to apply to all components at once: memory class,
 * number of columns, a column-decrease width, a register array size limit, number formats for 1-
 * to 5-bit fields, and the allowed access widths. Each setting has an "Apply to all" checkbox, and
 * that checkbox's CheckedChanged handler enables or disables the setting's input controls. Some
 * settings have a second checkbox that further gates the input under it. Each Enter handler writes
 * a short explanation into the read-only help box when its control gets focus. OKButton_Click
 * checks and trims the text inputs of the applied settings, and the controls are public fields, so
 * code that shows the dialog can read the final values from them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace spiritxml
{
	public class AllComponentsProperties : System.Windows.Forms.Form
	{
		/// <summary>
		/// Three radio buttons for each bit-field width (Dec, Hex, Bin) sit inside that width's
		/// group box, so only one per width can be chosen. Dec starts checked, and the group starts
		/// disabled until its Apply checkbox is ticked.
		/// </summary>
		public System.Windows.Forms.RadioButton bitfield5dec;
		public System.Windows.Forms.RadioButton bitfield5hex;
		public System.Windows.Forms.RadioButton bitfield5bin;
		public System.Windows.Forms.RadioButton bitfield4dec;
		public System.Windows.Forms.RadioButton bitfield4hex;
		public System.Windows.Forms.RadioButton bitfield4bin;
		public System.Windows.Forms.RadioButton bitfield3dec;
		public System.Windows.Forms.RadioButton bitfield3hex;
		public System.Windows.Forms.RadioButton bitfield3bin;
		public System.Windows.Forms.RadioButton bitfield2dec;
		public System.Windows.Forms.RadioButton bitfield2hex;
		public System.Windows.Forms.RadioButton bitfield2bin;
		public System.Windows.Forms.RadioButton bitfield1dec;
		public System.Windows.Forms.RadioButton bitfield1hex;
		public System.Windows.Forms.RadioButton bitfield1bin;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Maximum tree width in characters, with a default of "80". It is enabled only while both
		/// ApplyDecrease and DecreaseColumnsCheckBox are checked, and OKButton_Click rewrites it as
		/// plain digits.
		/// </summary>
		public System.Windows.Forms.TextBox CharactersInLine;
		public System.Windows.Forms.CheckBox DecreaseColumnsCheckBox;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// The designer limits this to 1–5 with a default of 4, so OKButton_Click does no check on
		/// it.
		/// </summary>
		public System.Windows.Forms.NumericUpDown NumberOfColumns;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
		/// <summary>
		/// Memory class text, with a default of "d". When ApplyGroupPrefix is checked,
		/// OKButton_Click reduces it to a single token with no spaces or tabs.
		/// </summary>
		public System.Windows.Forms.TextBox GroupPrefix;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;

		/// <summary>
		/// The Apply checkboxes start unchecked. Each one's CheckedChanged handler is the only
		/// place the matching inputs are enabled, so with every Apply box clear, no input can be
		/// edited.
		/// </summary>
		public System.Windows.Forms.CheckBox ApplyGroupPrefix;
		public System.Windows.Forms.CheckBox ApplyNumberOfColumns;
		public System.Windows.Forms.CheckBox ApplyDecrease;
		public System.Windows.Forms.CheckBox Apply1bitfield;
		public System.Windows.Forms.CheckBox Apply2bitfield;
		public System.Windows.Forms.CheckBox Apply3bitfield;
		public System.Windows.Forms.CheckBox Apply5bitfield;
		public System.Windows.Forms.CheckBox Apply4bitfield;
		private RichTextBox HelpBox;
		private GroupBox bitfield5group;
		private GroupBox bitfield4group;
		private GroupBox bitfield3group;
		private GroupBox bitfield2group;
		private GroupBox bitfield1group;
		private GroupBox groupBox1;
		private Label label1;
		/// <summary>
		/// Array size limit text, with a default of "256". OKButton_Click normalizes it the same
		/// way as CharactersInLine.
		/// </summary>
		public TextBox ArrayLimit;
		public CheckBox ApplyArrayLimit;
		/// <summary>
		/// This starts checked but disabled. Its Checked state decides whether ArrayLimit is
		/// enabled once ApplyArrayLimit is ticked.
		/// </summary>
		public CheckBox ArrayLimitEnableCheckBox;
		private Label label11;
		/// <summary>
		/// Each Instead combo lists only the widths wider than its own row: InsteadLong offers just
		/// QUAD, while InsteadByte offers WORD through QUAD.
		/// </summary>
		public ComboBox InsteadLong;
		/// <summary>
		/// Each Allow checkbox starts checked, so its Instead combo stays disabled until the box is
		/// cleared.
		/// </summary>
		public CheckBox AllowLong;
		private Label label10;
		public ComboBox InsteadTbyte;
		public CheckBox AllowTbyte;
		private Label label9;
		public ComboBox InsteadWord;
		public CheckBox AllowWord;
		private Label label8;
		public ComboBox InsteadByte;
		public CheckBox AllowByte;
		private GroupBox groupBox2;
		public CheckBox ApplyAllowLong;
		public CheckBox ApplyAllowTbyte;
		public CheckBox ApplyAllowWord;
		public CheckBox ApplyAllowByte;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AllComponentsProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The combos use DropDownList style and are filled in InitializeComponent with no
			// selection, so the first entry (the next wider width) is chosen here. This must run
			// after InitializeComponent, because setting SelectedIndex on an empty list would
			// throw.
			InsteadByte.SelectedIndex = 0;
			InsteadWord.SelectedIndex = 0;
			InsteadTbyte.SelectedIndex = 0;
			InsteadLong.SelectedIndex = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit Dispose; the base class then
			// frees the form's own handles.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AllComponentsProperties));
			this.bitfield5group = new System.Windows.Forms.GroupBox();
			this.bitfield5dec = new System.Windows.Forms.RadioButton();
			this.bitfield5hex = new System.Windows.Forms.RadioButton();
			this.bitfield5bin = new System.Windows.Forms.RadioButton();
			this.bitfield4group = new System.Windows.Forms.GroupBox();
			this.bitfield4dec = new System.Windows.Forms.RadioButton();
			this.bitfield4hex = new System.Windows.Forms.RadioButton();
			this.bitfield4bin = new System.Windows.Forms.RadioButton();
			this.bitfield3group = new System.Windows.Forms.GroupBox();
			this.bitfield3dec = new System.Windows.Forms.RadioButton();
			this.bitfield3hex = new System.Windows.Forms.RadioButton();
			this.bitfield3bin = new System.Windows.Forms.RadioButton();
			this.bitfield2group = new System.Windows.Forms.GroupBox();
			this.bitfield2dec = new System.Windows.Forms.RadioButton();
			this.bitfield2hex = new System.Windows.Forms.RadioButton();
			this.bitfield2bin = new System.Windows.Forms.RadioButton();
			this.bitfield1group = new System.Windows.Forms.GroupBox();
			this.bitfield1dec = new System.Windows.Forms.RadioButton();
			this.bitfield1hex = new System.Windows.Forms.RadioButton();
			this.bitfield1bin = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.CharactersInLine = new System.Windows.Forms.TextBox();
			this.DecreaseColumnsCheckBox = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.NumberOfColumns = new System.Windows.Forms.NumericUpDown();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.GroupPrefix = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ApplyGroupPrefix = new System.Windows.Forms.CheckBox();
			this.ApplyNumberOfColumns = new System.Windows.Forms.CheckBox();
			this.ApplyDecrease = new System.Windows.Forms.CheckBox();
			this.Apply1bitfield = new System.Windows.Forms.CheckBox();
			this.Apply2bitfield = new System.Windows.Forms.CheckBox();
			this.Apply3bitfield = new System.Windows.Forms.CheckBox();
			this.Apply5bitfield = new System.Windows.Forms.CheckBox();
			this.Apply4bitfield = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.HelpBox = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ArrayLimitEnableCheckBox = new System.Windows.Forms.CheckBox();
			this.ArrayLimit = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ApplyArrayLimit = new System.Windows.Forms.CheckBox();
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
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ApplyAllowLong = new System.Windows.Forms.CheckBox();
			this.ApplyAllowTbyte = new System.Windows.Forms.CheckBox();
			this.ApplyAllowWord = new System.Windows.Forms.CheckBox();
			this.ApplyAllowByte = new System.Windows.Forms.CheckBox();
			this.bitfield5group.SuspendLayout();
			this.bitfield4group.SuspendLayout();
			this.bitfield3group.SuspendLayout();
			this.bitfield2group.SuspendLayout();
			this.bitfield1group.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumberOfColumns)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// bitfield5group
			// 
			this.bitfield5group.Controls.Add(this.bitfield5dec);
			this.bitfield5group.Controls.Add(this.bitfield5hex);
			this.bitfield5group.Controls.Add(this.bitfield5bin);
			this.bitfield5group.Enabled = false;
			this.bitfield5group.Location = new System.Drawing.Point(24, 216);
			this.bitfield5group.Name = "bitfield5group";
			this.bitfield5group.Size = new System.Drawing.Size(176, 40);
			this.bitfield5group.TabIndex = 26;
			this.bitfield5group.TabStop = false;
			this.bitfield5group.Text = "5-bit field";
			// 
			// bitfield5dec
			// 
			this.bitfield5dec.Checked = true;
			this.bitfield5dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield5dec.Name = "bitfield5dec";
			this.bitfield5dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield5dec.TabIndex = 27;
			this.bitfield5dec.TabStop = true;
			this.bitfield5dec.Text = "Dec";
			this.bitfield5dec.Enter += new System.EventHandler(this.bitfield5dec_Enter);
			// 
			// bitfield5hex
			// 
			this.bitfield5hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield5hex.Name = "bitfield5hex";
			this.bitfield5hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield5hex.TabIndex = 27;
			this.bitfield5hex.Text = "Hex";
			this.bitfield5hex.Enter += new System.EventHandler(this.bitfield5hex_Enter);
			// 
			// bitfield5bin
			// 
			this.bitfield5bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield5bin.Name = "bitfield5bin";
			this.bitfield5bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield5bin.TabIndex = 27;
			this.bitfield5bin.Text = "Bin";
			this.bitfield5bin.Enter += new System.EventHandler(this.bitfield5bin_Enter);
			// 
			// bitfield4group
			// 
			this.bitfield4group.Controls.Add(this.bitfield4dec);
			this.bitfield4group.Controls.Add(this.bitfield4hex);
			this.bitfield4group.Controls.Add(this.bitfield4bin);
			this.bitfield4group.Enabled = false;
			this.bitfield4group.Location = new System.Drawing.Point(24, 168);
			this.bitfield4group.Name = "bitfield4group";
			this.bitfield4group.Size = new System.Drawing.Size(176, 40);
			this.bitfield4group.TabIndex = 23;
			this.bitfield4group.TabStop = false;
			this.bitfield4group.Text = "4-bit field";
			// 
			// bitfield4dec
			// 
			this.bitfield4dec.Checked = true;
			this.bitfield4dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield4dec.Name = "bitfield4dec";
			this.bitfield4dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield4dec.TabIndex = 24;
			this.bitfield4dec.TabStop = true;
			this.bitfield4dec.Text = "Dec";
			this.bitfield4dec.Enter += new System.EventHandler(this.bitfield4dec_Enter);
			// 
			// bitfield4hex
			// 
			this.bitfield4hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield4hex.Name = "bitfield4hex";
			this.bitfield4hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield4hex.TabIndex = 24;
			this.bitfield4hex.Text = "Hex";
			this.bitfield4hex.Enter += new System.EventHandler(this.bitfield4hex_Enter);
			// 
			// bitfield4bin
			// 
			this.bitfield4bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield4bin.Name = "bitfield4bin";
			this.bitfield4bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield4bin.TabIndex = 24;
			this.bitfield4bin.Text = "Bin";
			this.bitfield4bin.Enter += new System.EventHandler(this.bitfield4bin_Enter);
			// 
			// bitfield3group
			// 
			this.bitfield3group.Controls.Add(this.bitfield3dec);
			this.bitfield3group.Controls.Add(this.bitfield3hex);
			this.bitfield3group.Controls.Add(this.bitfield3bin);
			this.bitfield3group.Enabled = false;
			this.bitfield3group.Location = new System.Drawing.Point(24, 120);
			this.bitfield3group.Name = "bitfield3group";
			this.bitfield3group.Size = new System.Drawing.Size(176, 40);
			this.bitfield3group.TabIndex = 20;
			this.bitfield3group.TabStop = false;
			this.bitfield3group.Text = "3-bit field";
			// 
			// bitfield3dec
			// 
			this.bitfield3dec.Checked = true;
			this.bitfield3dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield3dec.Name = "bitfield3dec";
			this.bitfield3dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield3dec.TabIndex = 21;
			this.bitfield3dec.TabStop = true;
			this.bitfield3dec.Text = "Dec";
			this.bitfield3dec.Enter += new System.EventHandler(this.bitfield3dec_Enter);
			// 
			// bitfield3hex
			// 
			this.bitfield3hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield3hex.Name = "bitfield3hex";
			this.bitfield3hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield3hex.TabIndex = 21;
			this.bitfield3hex.Text = "Hex";
			this.bitfield3hex.Enter += new System.EventHandler(this.bitfield3hex_Enter);
			// 
			// bitfield3bin
			// 
			this.bitfield3bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield3bin.Name = "bitfield3bin";
			this.bitfield3bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield3bin.TabIndex = 21;
			this.bitfield3bin.Text = "Bin";
			this.bitfield3bin.Enter += new System.EventHandler(this.bitfield3bin_Enter);
			// 
			// bitfield2group
			// 
			this.bitfield2group.Controls.Add(this.bitfield2dec);
			this.bitfield2group.Controls.Add(this.bitfield2hex);
			this.bitfield2group.Controls.Add(this.bitfield2bin);
			this.bitfield2group.Enabled = false;
			this.bitfield2group.Location = new System.Drawing.Point(24, 72);
			this.bitfield2group.Name = "bitfield2group";
			this.bitfield2group.Size = new System.Drawing.Size(176, 40);
			this.bitfield2group.TabIndex = 17;
			this.bitfield2group.TabStop = false;
			this.bitfield2group.Text = "2-bit field";
			// 
			// bitfield2dec
			// 
			this.bitfield2dec.Checked = true;
			this.bitfield2dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield2dec.Name = "bitfield2dec";
			this.bitfield2dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield2dec.TabIndex = 18;
			this.bitfield2dec.TabStop = true;
			this.bitfield2dec.Text = "Dec";
			this.bitfield2dec.Enter += new System.EventHandler(this.bitfield2dec_Enter);
			// 
			// bitfield2hex
			// 
			this.bitfield2hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield2hex.Name = "bitfield2hex";
			this.bitfield2hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield2hex.TabIndex = 18;
			this.bitfield2hex.Text = "Hex";
			this.bitfield2hex.Enter += new System.EventHandler(this.bitfield2hex_Enter);
			// 
			// bitfield2bin
			// 
			this.bitfield2bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield2bin.Name = "bitfield2bin";
			this.bitfield2bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield2bin.TabIndex = 18;
			this.bitfield2bin.Text = "Bin";
			this.bitfield2bin.Enter += new System.EventHandler(this.bitfield2bin_Enter);
			// 
			// bitfield1group
			// 
			this.bitfield1group.Controls.Add(this.bitfield1dec);
			this.bitfield1group.Controls.Add(this.bitfield1hex);
			this.bitfield1group.Controls.Add(this.bitfield1bin);
			this.bitfield1group.Enabled = false;
			this.bitfield1group.Location = new System.Drawing.Point(24, 24);
			this.bitfield1group.Name = "bitfield1group";
			this.bitfield1group.Size = new System.Drawing.Size(176, 40);
			this.bitfield1group.TabIndex = 14;
			this.bitfield1group.TabStop = false;
			this.bitfield1group.Text = "1-bit field";
			// 
			// bitfield1dec
			// 
			this.bitfield1dec.Checked = true;
			this.bitfield1dec.Location = new System.Drawing.Point(16, 16);
			this.bitfield1dec.Name = "bitfield1dec";
			this.bitfield1dec.Size = new System.Drawing.Size(48, 16);
			this.bitfield1dec.TabIndex = 15;
			this.bitfield1dec.TabStop = true;
			this.bitfield1dec.Text = "Dec";
			this.bitfield1dec.Enter += new System.EventHandler(this.bitfield1dec_Enter);
			// 
			// bitfield1hex
			// 
			this.bitfield1hex.Location = new System.Drawing.Point(72, 16);
			this.bitfield1hex.Name = "bitfield1hex";
			this.bitfield1hex.Size = new System.Drawing.Size(48, 16);
			this.bitfield1hex.TabIndex = 15;
			this.bitfield1hex.Text = "Hex";
			this.bitfield1hex.Enter += new System.EventHandler(this.bitfield1hex_Enter);
			// 
			// bitfield1bin
			// 
			this.bitfield1bin.Location = new System.Drawing.Point(128, 16);
			this.bitfield1bin.Name = "bitfield1bin";
			this.bitfield1bin.Size = new System.Drawing.Size(40, 16);
			this.bitfield1bin.TabIndex = 15;
			this.bitfield1bin.Text = "Bin";
			this.bitfield1bin.Enter += new System.EventHandler(this.bitfield1bin_Enter);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(96, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 23);
			this.label6.TabIndex = 34;
			this.label6.Text = "characters.";
			// 
			// CharactersInLine
			// 
			this.CharactersInLine.Enabled = false;
			this.CharactersInLine.Location = new System.Drawing.Point(56, 24);
			this.CharactersInLine.Name = "CharactersInLine";
			this.CharactersInLine.Size = new System.Drawing.Size(32, 20);
			this.CharactersInLine.TabIndex = 7;
			this.CharactersInLine.Text = "80";
			this.CharactersInLine.Enter += new System.EventHandler(this.CharactersInLine_Enter);
			// 
			// DecreaseColumnsCheckBox
			// 
			this.DecreaseColumnsCheckBox.Enabled = false;
			this.DecreaseColumnsCheckBox.Location = new System.Drawing.Point(24, 24);
			this.DecreaseColumnsCheckBox.Name = "DecreaseColumnsCheckBox";
			this.DecreaseColumnsCheckBox.Size = new System.Drawing.Size(16, 24);
			this.DecreaseColumnsCheckBox.TabIndex = 6;
			this.DecreaseColumnsCheckBox.Enter += new System.EventHandler(this.DecreaseColumnsCheckBox_Enter);
			this.DecreaseColumnsCheckBox.CheckedChanged += new System.EventHandler(this.DecreaseColumnsCheckBox_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 23);
			this.label5.TabIndex = 31;
			this.label5.Text = "Number of columns:";
			// 
			// NumberOfColumns
			// 
			this.NumberOfColumns.Enabled = false;
			this.NumberOfColumns.Location = new System.Drawing.Point(128, 56);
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
			this.NumberOfColumns.TabIndex = 3;
			this.NumberOfColumns.Value = new System.Decimal(new int[] {
            4,
            0,
            0,
            0});
			this.NumberOfColumns.Enter += new System.EventHandler(this.NumberOfColumns_Enter);
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(584, 472);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 30;
			this.CancelButton.Text = "Cancel";
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(496, 472);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 29;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// GroupPrefix
			// 
			this.GroupPrefix.Enabled = false;
			this.GroupPrefix.Location = new System.Drawing.Point(128, 24);
			this.GroupPrefix.Name = "GroupPrefix";
			this.GroupPrefix.Size = new System.Drawing.Size(96, 20);
			this.GroupPrefix.TabIndex = 1;
			this.GroupPrefix.Text = "d";
			this.GroupPrefix.Enter += new System.EventHandler(this.GroupPrefix_Enter);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 41;
			this.label4.Text = "Memory Class:";
			// 
			// ApplyGroupPrefix
			// 
			this.ApplyGroupPrefix.Location = new System.Drawing.Point(240, 24);
			this.ApplyGroupPrefix.Name = "ApplyGroupPrefix";
			this.ApplyGroupPrefix.Size = new System.Drawing.Size(80, 24);
			this.ApplyGroupPrefix.TabIndex = 2;
			this.ApplyGroupPrefix.Text = "Apply to all";
			this.ApplyGroupPrefix.Enter += new System.EventHandler(this.ApplyGroupPrefix_Enter);
			this.ApplyGroupPrefix.CheckedChanged += new System.EventHandler(this.ApplyGroupPrefix_CheckedChanged);
			// 
			// ApplyNumberOfColumns
			// 
			this.ApplyNumberOfColumns.Location = new System.Drawing.Point(240, 56);
			this.ApplyNumberOfColumns.Name = "ApplyNumberOfColumns";
			this.ApplyNumberOfColumns.Size = new System.Drawing.Size(80, 24);
			this.ApplyNumberOfColumns.TabIndex = 4;
			this.ApplyNumberOfColumns.Text = "Apply to all";
			this.ApplyNumberOfColumns.Enter += new System.EventHandler(this.ApplyNumberOfColumns_Enter);
			this.ApplyNumberOfColumns.CheckedChanged += new System.EventHandler(this.ApplyNumberOfColumns_CheckedChanged);
			// 
			// ApplyDecrease
			// 
			this.ApplyDecrease.Location = new System.Drawing.Point(240, 24);
			this.ApplyDecrease.Name = "ApplyDecrease";
			this.ApplyDecrease.Size = new System.Drawing.Size(80, 24);
			this.ApplyDecrease.TabIndex = 8;
			this.ApplyDecrease.Text = "Apply to all";
			this.ApplyDecrease.Enter += new System.EventHandler(this.ApplyDecrease_Enter);
			this.ApplyDecrease.CheckedChanged += new System.EventHandler(this.ApplyDecrease_CheckedChanged);
			// 
			// Apply1bitfield
			// 
			this.Apply1bitfield.Location = new System.Drawing.Point(224, 32);
			this.Apply1bitfield.Name = "Apply1bitfield";
			this.Apply1bitfield.Size = new System.Drawing.Size(80, 24);
			this.Apply1bitfield.TabIndex = 16;
			this.Apply1bitfield.Text = "Apply to all";
			this.Apply1bitfield.Enter += new System.EventHandler(this.Apply1bitfield_Enter);
			this.Apply1bitfield.CheckedChanged += new System.EventHandler(this.Apply1bitfield_CheckedChanged);
			// 
			// Apply2bitfield
			// 
			this.Apply2bitfield.Location = new System.Drawing.Point(224, 80);
			this.Apply2bitfield.Name = "Apply2bitfield";
			this.Apply2bitfield.Size = new System.Drawing.Size(80, 24);
			this.Apply2bitfield.TabIndex = 19;
			this.Apply2bitfield.Text = "Apply to all";
			this.Apply2bitfield.Enter += new System.EventHandler(this.Apply2bitfield_Enter);
			this.Apply2bitfield.CheckedChanged += new System.EventHandler(this.Apply2bitfield_CheckedChanged);
			// 
			// Apply3bitfield
			// 
			this.Apply3bitfield.Location = new System.Drawing.Point(224, 128);
			this.Apply3bitfield.Name = "Apply3bitfield";
			this.Apply3bitfield.Size = new System.Drawing.Size(80, 24);
			this.Apply3bitfield.TabIndex = 22;
			this.Apply3bitfield.Text = "Apply to all";
			this.Apply3bitfield.Enter += new System.EventHandler(this.Apply3bitfield_Enter);
			this.Apply3bitfield.CheckedChanged += new System.EventHandler(this.Apply3bitfield_CheckedChanged);
			// 
			// Apply5bitfield
			// 
			this.Apply5bitfield.Location = new System.Drawing.Point(224, 224);
			this.Apply5bitfield.Name = "Apply5bitfield";
			this.Apply5bitfield.Size = new System.Drawing.Size(80, 24);
			this.Apply5bitfield.TabIndex = 28;
			this.Apply5bitfield.Text = "Apply to all";
			this.Apply5bitfield.Enter += new System.EventHandler(this.Apply5bitfield_Enter);
			this.Apply5bitfield.CheckedChanged += new System.EventHandler(this.Apply5bitfield_CheckedChanged);
			// 
			// Apply4bitfield
			// 
			this.Apply4bitfield.Location = new System.Drawing.Point(224, 176);
			this.Apply4bitfield.Name = "Apply4bitfield";
			this.Apply4bitfield.Size = new System.Drawing.Size(80, 24);
			this.Apply4bitfield.TabIndex = 25;
			this.Apply4bitfield.Text = "Apply to all";
			this.Apply4bitfield.Enter += new System.EventHandler(this.Apply4bitfield_Enter);
			this.Apply4bitfield.CheckedChanged += new System.EventHandler(this.Apply4bitfield_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.Apply3bitfield);
			this.groupBox6.Controls.Add(this.Apply2bitfield);
			this.groupBox6.Controls.Add(this.Apply4bitfield);
			this.groupBox6.Controls.Add(this.bitfield5group);
			this.groupBox6.Controls.Add(this.Apply5bitfield);
			this.groupBox6.Controls.Add(this.Apply1bitfield);
			this.groupBox6.Controls.Add(this.bitfield1group);
			this.groupBox6.Controls.Add(this.bitfield2group);
			this.groupBox6.Controls.Add(this.bitfield3group);
			this.groupBox6.Controls.Add(this.bitfield4group);
			this.groupBox6.Location = new System.Drawing.Point(344, 8);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(328, 272);
			this.groupBox6.TabIndex = 13;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Default formats of numeric values in bit fields";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.DecreaseColumnsCheckBox);
			this.groupBox7.Controls.Add(this.CharactersInLine);
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.ApplyDecrease);
			this.groupBox7.Location = new System.Drawing.Point(8, 128);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(328, 64);
			this.groupBox7.TabIndex = 5;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Decrease number of columns if tree width exceeds";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label5);
			this.groupBox8.Controls.Add(this.NumberOfColumns);
			this.groupBox8.Controls.Add(this.GroupPrefix);
			this.groupBox8.Controls.Add(this.label4);
			this.groupBox8.Controls.Add(this.ApplyGroupPrefix);
			this.groupBox8.Controls.Add(this.ApplyNumberOfColumns);
			this.groupBox8.Location = new System.Drawing.Point(8, 8);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(328, 96);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Memory Class and number of columns";
			// 
			// HelpBox
			// 
			this.HelpBox.BackColor = System.Drawing.SystemColors.Control;
			this.HelpBox.Location = new System.Drawing.Point(8, 456);
			this.HelpBox.Name = "HelpBox";
			this.HelpBox.ReadOnly = true;
			this.HelpBox.Size = new System.Drawing.Size(328, 48);
			this.HelpBox.TabIndex = 54;
			this.HelpBox.TabStop = false;
			this.HelpBox.Text = "This dialog allows You to change properties for all components.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ArrayLimitEnableCheckBox);
			this.groupBox1.Controls.Add(this.ArrayLimit);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ApplyArrayLimit);
			this.groupBox1.Location = new System.Drawing.Point(8, 216);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 64);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Create data.dump button if register array size exceeds";
			// 
			// ArrayLimitEnableCheckBox
			// 
			this.ArrayLimitEnableCheckBox.Checked = true;
			this.ArrayLimitEnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ArrayLimitEnableCheckBox.Enabled = false;
			this.ArrayLimitEnableCheckBox.Location = new System.Drawing.Point(24, 24);
			this.ArrayLimitEnableCheckBox.Name = "ArrayLimitEnableCheckBox";
			this.ArrayLimitEnableCheckBox.Size = new System.Drawing.Size(16, 24);
			this.ArrayLimitEnableCheckBox.TabIndex = 10;
			this.ArrayLimitEnableCheckBox.Enter += new System.EventHandler(this.ArrayLimitEnableCheckBox_Enter);
			this.ArrayLimitEnableCheckBox.CheckedChanged += new System.EventHandler(this.ArrayLimitEnableCheckBox_CheckedChanged);
			// 
			// ArrayLimit
			// 
			this.ArrayLimit.Enabled = false;
			this.ArrayLimit.Location = new System.Drawing.Point(56, 24);
			this.ArrayLimit.Name = "ArrayLimit";
			this.ArrayLimit.Size = new System.Drawing.Size(32, 20);
			this.ArrayLimit.TabIndex = 11;
			this.ArrayLimit.Text = "256";
			this.ArrayLimit.Enter += new System.EventHandler(this.ArrayLimit_Enter);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(96, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 34;
			this.label1.Text = "items.";
			// 
			// ApplyArrayLimit
			// 
			this.ApplyArrayLimit.Location = new System.Drawing.Point(240, 24);
			this.ApplyArrayLimit.Name = "ApplyArrayLimit";
			this.ApplyArrayLimit.Size = new System.Drawing.Size(80, 24);
			this.ApplyArrayLimit.TabIndex = 12;
			this.ApplyArrayLimit.Text = "Apply to all";
			this.ApplyArrayLimit.Enter += new System.EventHandler(this.ApplyArrayLimit_Enter);
			this.ApplyArrayLimit.CheckedChanged += new System.EventHandler(this.ApplyArrayLimit_CheckedChanged);
			// 
			// label11
			// 
			this.label11.Enabled = false;
			this.label11.Location = new System.Drawing.Point(288, 416);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 17);
			this.label11.TabIndex = 66;
			this.label11.Text = "instead";
			// 
			// InsteadLong
			// 
			this.InsteadLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadLong.Enabled = false;
			this.InsteadLong.Items.AddRange(new object[] {
            "QUAD"});
			this.InsteadLong.Location = new System.Drawing.Point(192, 408);
			this.InsteadLong.Name = "InsteadLong";
			this.InsteadLong.Size = new System.Drawing.Size(88, 21);
			this.InsteadLong.TabIndex = 65;
			this.InsteadLong.Enter += new System.EventHandler(this.InsteadLong_Enter);
			// 
			// AllowLong
			// 
			this.AllowLong.Checked = true;
			this.AllowLong.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowLong.Enabled = false;
			this.AllowLong.Location = new System.Drawing.Point(16, 408);
			this.AllowLong.Name = "AllowLong";
			this.AllowLong.Size = new System.Drawing.Size(176, 24);
			this.AllowLong.TabIndex = 64;
			this.AllowLong.Text = "Allow LONG accesses or use";
			this.AllowLong.Enter += new System.EventHandler(this.AllowLong_Enter);
			this.AllowLong.CheckedChanged += new System.EventHandler(this.AllowLong_CheckedChanged);
			// 
			// label10
			// 
			this.label10.Enabled = false;
			this.label10.Location = new System.Drawing.Point(288, 384);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(44, 17);
			this.label10.TabIndex = 63;
			this.label10.Text = "instead";
			// 
			// InsteadTbyte
			// 
			this.InsteadTbyte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsteadTbyte.Enabled = false;
			this.InsteadTbyte.Items.AddRange(new object[] {
            "LONG",
            "QUAD"});
			this.InsteadTbyte.Location = new System.Drawing.Point(192, 376);
			this.InsteadTbyte.Name = "InsteadTbyte";
			this.InsteadTbyte.Size = new System.Drawing.Size(88, 21);
			this.InsteadTbyte.TabIndex = 62;
			this.InsteadTbyte.Enter += new System.EventHandler(this.InsteadTbyte_Enter);
			// 
			// AllowTbyte
			// 
			this.AllowTbyte.Checked = true;
			this.AllowTbyte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowTbyte.Enabled = false;
			this.AllowTbyte.Location = new System.Drawing.Point(16, 376);
			this.AllowTbyte.Name = "AllowTbyte";
			this.AllowTbyte.Size = new System.Drawing.Size(176, 24);
			this.AllowTbyte.TabIndex = 61;
			this.AllowTbyte.Text = "Allow TBYTE accesses or use";
			this.AllowTbyte.Enter += new System.EventHandler(this.AllowTbyte_Enter);
			this.AllowTbyte.CheckedChanged += new System.EventHandler(this.AllowTbyte_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Enabled = false;
			this.label9.Location = new System.Drawing.Point(288, 350);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 60;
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
			this.InsteadWord.Location = new System.Drawing.Point(192, 344);
			this.InsteadWord.Name = "InsteadWord";
			this.InsteadWord.Size = new System.Drawing.Size(88, 21);
			this.InsteadWord.TabIndex = 59;
			this.InsteadWord.Enter += new System.EventHandler(this.InsteadWord_Enter);
			// 
			// AllowWord
			// 
			this.AllowWord.Checked = true;
			this.AllowWord.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowWord.Enabled = false;
			this.AllowWord.Location = new System.Drawing.Point(16, 344);
			this.AllowWord.Name = "AllowWord";
			this.AllowWord.Size = new System.Drawing.Size(176, 24);
			this.AllowWord.TabIndex = 58;
			this.AllowWord.Text = "Allow WORD accesses or use";
			this.AllowWord.Enter += new System.EventHandler(this.AllowWord_Enter);
			this.AllowWord.CheckedChanged += new System.EventHandler(this.AllowWord_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Enabled = false;
			this.label8.Location = new System.Drawing.Point(288, 318);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 17);
			this.label8.TabIndex = 57;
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
			this.InsteadByte.Location = new System.Drawing.Point(192, 312);
			this.InsteadByte.Name = "InsteadByte";
			this.InsteadByte.Size = new System.Drawing.Size(88, 21);
			this.InsteadByte.TabIndex = 56;
			this.InsteadByte.Enter += new System.EventHandler(this.InsteadByte_Enter);
			// 
			// AllowByte
			// 
			this.AllowByte.Checked = true;
			this.AllowByte.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AllowByte.Enabled = false;
			this.AllowByte.Location = new System.Drawing.Point(16, 312);
			this.AllowByte.Name = "AllowByte";
			this.AllowByte.Size = new System.Drawing.Size(168, 24);
			this.AllowByte.TabIndex = 55;
			this.AllowByte.Text = "Allow BYTE accesses or use";
			this.AllowByte.Enter += new System.EventHandler(this.AllowByte_Enter);
			this.AllowByte.CheckedChanged += new System.EventHandler(this.AllowByte_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ApplyAllowLong);
			this.groupBox2.Controls.Add(this.ApplyAllowTbyte);
			this.groupBox2.Controls.Add(this.ApplyAllowWord);
			this.groupBox2.Controls.Add(this.ApplyAllowByte);
			this.groupBox2.Location = new System.Drawing.Point(8, 288);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(664, 160);
			this.groupBox2.TabIndex = 67;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Allowed accesses";
			// 
			// ApplyAllowLong
			// 
			this.ApplyAllowLong.Location = new System.Drawing.Point(368, 124);
			this.ApplyAllowLong.Name = "ApplyAllowLong";
			this.ApplyAllowLong.Size = new System.Drawing.Size(80, 24);
			this.ApplyAllowLong.TabIndex = 16;
			this.ApplyAllowLong.Text = "Apply to all";
			this.ApplyAllowLong.Enter += new System.EventHandler(this.ApplyAllowLong_Enter);
			this.ApplyAllowLong.CheckedChanged += new System.EventHandler(this.ApplyAllowLong_CheckedChanged);
			// 
			// ApplyAllowTbyte
			// 
			this.ApplyAllowTbyte.Location = new System.Drawing.Point(368, 92);
			this.ApplyAllowTbyte.Name = "ApplyAllowTbyte";
			this.ApplyAllowTbyte.Size = new System.Drawing.Size(80, 24);
			this.ApplyAllowTbyte.TabIndex = 15;
			this.ApplyAllowTbyte.Text = "Apply to all";
			this.ApplyAllowTbyte.Enter += new System.EventHandler(this.ApplyAllowTbyte_Enter);
			this.ApplyAllowTbyte.CheckedChanged += new System.EventHandler(this.ApplyAllowTbyte_CheckedChanged);
			// 
			// ApplyAllowWord
			// 
			this.ApplyAllowWord.Location = new System.Drawing.Point(368, 58);
			this.ApplyAllowWord.Name = "ApplyAllowWord";
			this.ApplyAllowWord.Size = new System.Drawing.Size(80, 24);
			this.ApplyAllowWord.TabIndex = 14;
			this.ApplyAllowWord.Text = "Apply to all";
			this.ApplyAllowWord.Enter += new System.EventHandler(this.ApplyAllowWord_Enter);
			this.ApplyAllowWord.CheckedChanged += new System.EventHandler(this.ApplyAllowWord_CheckedChanged);
			// 
			// ApplyAllowByte
			// 
			this.ApplyAllowByte.Location = new System.Drawing.Point(368, 26);
			this.ApplyAllowByte.Name = "ApplyAllowByte";
			this.ApplyAllowByte.Size = new System.Drawing.Size(80, 24);
			this.ApplyAllowByte.TabIndex = 13;
			this.ApplyAllowByte.Text = "Apply to all";
			this.ApplyAllowByte.Enter += new System.EventHandler(this.ApplyAllowByte_Enter);
			this.ApplyAllowByte.CheckedChanged += new System.EventHandler(this.ApplyAllowByte_CheckedChanged);
			// 
			// AllComponentsProperties
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(680, 517);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.InsteadLong);
			this.Controls.Add(this.AllowLong);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.InsteadTbyte);
			this.Controls.Add(this.AllowTbyte);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.InsteadWord);
			this.Controls.Add(this.AllowWord);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.InsteadByte);
			this.Controls.Add(this.AllowByte);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.HelpBox);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1000, 1000);
			this.MinimizeBox = false;
			this.Name = "AllComponentsProperties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "All Components Properties";
			this.bitfield5group.ResumeLayout(false);
			this.bitfield4group.ResumeLayout(false);
			this.bitfield3group.ResumeLayout(false);
			this.bitfield2group.ResumeLayout(false);
			this.bitfield1group.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NumberOfColumns)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Makes CharactersInLine follow this checkbox. The checkbox is enabled only while
		/// ApplyDecrease is checked, so a user click reaches here only in that state.
		/// </summary>
		private void DecreaseColumnsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (DecreaseColumnsCheckBox.Checked == true)
			{
				CharactersInLine.Enabled = true;
			}
			else
			{
				CharactersInLine.Enabled = false;
			}
		}

		/// <summary>
		/// Same pattern for ArrayLimit, which follows ArrayLimitEnableCheckBox. That checkbox is
		/// gated by ApplyArrayLimit.
		/// </summary>
		private void ArrayLimitEnableCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ArrayLimitEnableCheckBox.Checked == true)
			{
				ArrayLimit.Enabled = true;
			}
			else
			{
				ArrayLimit.Enabled = false;
			}
		}

		/// <summary>
		/// Checks the applied text settings in this order: memory class, then characters in line,
		/// then array limit. The first failure shows an error, puts focus on the bad field and
		/// returns without setting DialogResult, so the dialog stays open. OKButton has no
		/// DialogResult of its own, so only the final line closes the form.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (ApplyGroupPrefix.Checked == true)
			{
				// The pattern accepts exactly one run of characters that are not spaces or tabs,
				// with optional spaces or tabs around it. For example, "  dbg " passes, while "a
				// b" and "" fail.
				if (Regex.IsMatch(GroupPrefix.Text, "^[ \t]*[^ \t]+[ \t]*$") == false)
				{
					MessageBox.Show("Memory class is not valid.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					GroupPrefix.Focus();
					return;
				}
				// Group 1 captures just that run. For example, "\t abc  " becomes "abc" and is
				// written back to the box.
				Group gr = Regex.Match(GroupPrefix.Text, "^[ \t]*([^ \t]+)[ \t]*$").Groups[1];
				GroupPrefix.Text=gr.Value;
			}
			if (ApplyDecrease.Checked == true)
			{
				// The value must be optional whitespace, then digits, then optional whitespace.
				// Signs, letters and empty text fail.
				if(Regex.IsMatch(CharactersInLine.Text, "^[ \t]*[0-9]+[ \t]*$")==false)
				{	
					// A disabled field means DecreaseColumnsCheckBox is unchecked. In that case
					// bad text does not block the dialog but is reset to the default "80".
					if (CharactersInLine.Enabled == true)
					{
						MessageBox.Show("Number of characters in line is invalid.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						CharactersInLine.Focus();
						return;
					}
					else
					{
						CharactersInLine.Text = "80";
					}
				}
				
				// The greedy [0]* strips leading zeros but backtracks so that at least one digit
				// stays in group 1. For example, " 0080 " becomes "80", and "000" becomes "0".
				Group gr = Regex.Match(CharactersInLine.Text, "^[ \t]*[0]*([0-9]+)[ \t]*$").Groups[1];
				CharactersInLine.Text = gr.Value;
				if (String.Compare(CharactersInLine.Text, "") == 0) CharactersInLine.Text = "0";
			}
			// Same rules as the characters-in-line block. Invalid text in a disabled ArrayLimit
			// (enable box unchecked) is reset to "256" instead of being rejected.
			if (ApplyArrayLimit.Checked == true)
			{
				if(Regex.IsMatch(ArrayLimit.Text, "^[ \t]*[0-9]+[ \t]*$")==false)
				{	
					if (ArrayLimit.Enabled == true)
					{
						MessageBox.Show("Number of characters in line is invalid.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						ArrayLimit.Focus();
						return;
					}
					else
					{
						ArrayLimit.Text = "256";
					}
				}
				
				Group gr = Regex.Match(ArrayLimit.Text, "^[ \t]*[0]*([0-9]+)[ \t]*$").Groups[1];
				ArrayLimit.Text = gr.Value;
				if (String.Compare(ArrayLimit.Text, "") == 0) ArrayLimit.Text = "0";
			}
			// Setting DialogResult on a modal form closes it and returns OK to the caller of
			// ShowDialog.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Each Enter handler replaces the help text when its control gets focus. Nothing restores
		/// the text on Leave, so the last focused control's help stays visible.
		/// </summary>
		private void GroupPrefix_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Component memory class. Please refer to TRACE32 manual.";
		}

		private void NumberOfColumns_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="This option defines the number of columns of register fields in TRACE32 peripheral window";
		}

		private void DecreaseColumnsCheckBox_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If enabled, the number of columns of displayed register fields will be decreased if the width of the tree exceedes defined number of characters. This option prevents from the displayed registers fields not to be fit in narrow window, making the perfile unreadable.";
		}

		private void CharactersInLine_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Maximum number of characters.";
		}

		private void bitfield1dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield1hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield1bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 1-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield2dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield2hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield2bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 2-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield3dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield3hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield3bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 3-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield4dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield4hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield4bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 4-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		private void bitfield5dec_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in decimal number format.";
		}

		private void bitfield5hex_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in hexadecimal number format.";
		}

		private void bitfield5bin_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When selected, all values of register 5-bit-field which are not directly defined in XML, are displayed in binary number format.";
		}

		/// <summary>
		/// Help for the Apply checkboxes describes the effect of ticking them; enabling the inputs
		/// is done separately in the CheckedChanged handlers.
		/// </summary>
		private void ApplyGroupPrefix_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, memory class is applied to all components in project.";
		}

		private void ApplyNumberOfColumns_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, number of columns is applied to all components in project.";
		}

		private void ApplyDecrease_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, automatic decreasing number of columns is applied to all components in project.";
		}

		private void Apply1bitfield_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected numeric format of 1-bit-field is applied to all components in project.";
		}

		private void Apply2bitfield_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected numeric format of 2-bit-field is applied to all components in project.";
		}

		private void Apply3bitfield_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected numeric format of 3-bit-field is applied to all components in project.";
		}

		private void Apply4bitfield_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected numeric format of 4-bit-field is applied to all components in project.";
		}

		private void Apply5bitfield_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected numeric format of 5-bit-field is applied to all components in project.";
		}

		/// <summary>
		/// Enables the memory class text box only while the setting is applied. Its text is kept,
		/// not cleared, when it is disabled.
		/// </summary>
		private void ApplyGroupPrefix_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ApplyGroupPrefix.Checked == true)
			{
				GroupPrefix.Enabled = true;
			}
			else
			{
				GroupPrefix.Enabled = false;
			}

		}

		/// <summary>
		/// The NumericUpDown keeps its value while disabled, so unticking and ticking again
		/// restores the last choice.
		/// </summary>
		private void ApplyNumberOfColumns_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ApplyNumberOfColumns.Checked == true)
			{
				NumberOfColumns.Enabled = true;
			}
			else
			{
				NumberOfColumns.Enabled = false;
			}

		}

		/// <summary>
		/// A two-level gate: CharactersInLine becomes editable only when both this box and
		/// DecreaseColumnsCheckBox are checked. On uncheck, both are disabled, but
		/// DecreaseColumnsCheckBox keeps its Checked state, so re-ticking restores the earlier
		/// combination.
		/// </summary>
		private void ApplyDecrease_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ApplyDecrease.Checked == true)
			{
				DecreaseColumnsCheckBox.Enabled = true;
				if (DecreaseColumnsCheckBox.Checked == true)
				{
					CharactersInLine.Enabled = true;
				}
				else
				{
					CharactersInLine.Enabled = false;
				}
			}
			else
			{
				DecreaseColumnsCheckBox.Enabled = false;
				CharactersInLine.Enabled = false;
			}
		}

		/// <summary>
		/// Disabling the group box also disables its three radio buttons without changing which one
		/// is selected.
		/// </summary>
		private void Apply1bitfield_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Apply1bitfield.Checked == true)
			{
				bitfield1group.Enabled = true;
			}
			else
			{
				bitfield1group.Enabled = false;
			}

		}

		private void Apply2bitfield_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Apply2bitfield.Checked == true)
			{
				bitfield2group.Enabled = true;
			}
			else
			{
				bitfield2group.Enabled = false;
			}

		}

		private void Apply3bitfield_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Apply3bitfield.Checked == true)
			{
				bitfield3group.Enabled = true;
			}
			else
			{
				bitfield3group.Enabled = false;
			}

		}

		private void Apply4bitfield_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Apply4bitfield.Checked == true)
			{
				bitfield4group.Enabled = true;
			}
			else
			{
				bitfield4group.Enabled = false;
			}
		}

		private void Apply5bitfield_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Apply5bitfield.Checked == true)
			{
				bitfield5group.Enabled = true;
			}
			else
			{
				bitfield5group.Enabled = false;
			}
		}

		/// <summary>
		/// Mirrors ApplyDecrease_CheckedChanged. For example, with ApplyArrayLimit ticked and the
		/// enable box left at its initial checked state, ArrayLimit becomes editable at once.
		/// </summary>
		private void ApplyArrayLimit_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ApplyArrayLimit.Checked == true)
			{
				ArrayLimitEnableCheckBox.Enabled = true;
				if ( ArrayLimitEnableCheckBox.Checked == true)
					ArrayLimit.Enabled = true;
				else
					ArrayLimit.Enabled = false;
			}
			else
			{
				ArrayLimitEnableCheckBox.Enabled = false;
				ArrayLimit.Enabled = false;
			}
		}

		private void ApplyArrayLimit_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, array size limit is applied to all components in project";
		}

		private void ArrayLimit_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Maximum number of items in register array.";
		}

		private void ArrayLimitEnableCheckBox_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If enabled, register array of size exceeding the specified number of items will be replaced by data.dump button.";
		}

		/// <summary>
		/// The Instead combo is editable only when the setting is applied and the width is
		/// disallowed. For example, if ApplyAllowByte is checked and AllowByte is checked,
		/// InsteadByte stays disabled; if AllowByte is then cleared, AllowByte_CheckedChanged
		/// enables it.
		/// </summary>
		private void ApplyAllowByte_CheckedChanged(object sender, System.EventArgs e)
		{
			AllowByte.Enabled = ApplyAllowByte.Checked;
			InsteadByte.Enabled = ApplyAllowByte.Checked && !AllowByte.Checked;				
		}

		/// <summary>
		/// Same rule for the 2-byte row: InsteadWord is enabled only when the setting is applied
		/// and AllowWord is unchecked.
		/// </summary>
		private void ApplyAllowWord_CheckedChanged(object sender, System.EventArgs e)
		{
			AllowWord.Enabled = ApplyAllowWord.Checked;
			InsteadWord.Enabled = ApplyAllowWord.Checked && !AllowWord.Checked;				
		}

		/// <summary>
		/// Same rule for the 3-byte row with AllowTbyte and InsteadTbyte.
		/// </summary>
		private void ApplyAllowTbyte_CheckedChanged(object sender, System.EventArgs e)
		{
			AllowTbyte.Enabled = ApplyAllowTbyte.Checked;
			InsteadTbyte.Enabled = ApplyAllowTbyte.Checked && !AllowTbyte.Checked;	
		}

		/// <summary>
		/// Same rule for the 4-byte row. InsteadLong has only QUAD to choose from.
		/// </summary>
		private void ApplyAllowLong_CheckedChanged(object sender, System.EventArgs e)
		{
			AllowLong.Enabled = ApplyAllowLong.Checked;
			InsteadLong.Enabled = ApplyAllowLong.Checked && !AllowLong.Checked;		
		}

		/// <summary>
		/// This does not check ApplyAllowByte. That is enough because AllowByte can be clicked only
		/// while it is enabled, which happens only when ApplyAllowByte is checked.
		/// </summary>
		private void AllowByte_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadByte.Enabled = !(AllowByte.Checked);	
		}

		private void AllowWord_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadWord.Enabled = !(AllowWord.Checked);	
		}

		private void AllowTbyte_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadTbyte.Enabled = !(AllowTbyte.Checked);
		}

		private void AllowLong_CheckedChanged(object sender, System.EventArgs e)
		{
			InsteadLong.Enabled = !(AllowLong.Checked);	
		}

		/// <summary>
		/// The 1-, 2-, 3- and 4-byte wording in these help texts matches the BYTE, WORD, TBYTE and
		/// LONG rows in that order.
		/// </summary>
		private void ApplyAllowByte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected 1-byte access width policy is used in perfile for all components in project.";
		}

		private void ApplyAllowWord_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected 2-byte access width policy is used in perfile for all components in project.";
		}

		private void ApplyAllowTbyte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected 3-byte access width policy is used in perfile for all components in project.";
		}

		private void ApplyAllowLong_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="If this option is set, selected 4-byte access width policy is used in perfile for all components in project.";
		}

		private void AllowByte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When enabled, 1-byte accesses are allowed in generated perfile.";
		}

		private void AllowWord_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When enabled, 2-byte accesses are allowed in generated perfile.";
		}

		private void AllowTbyte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When enabled, 3-byte accesses are allowed in generated perfile.";
		}

		private void AllowLong_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="When enabled, 4-byte accesses are allowed in generated perfile.";
		}

		/// <summary>
		/// The Instead combos hold only the width names shown in their lists. The chosen entry is
		/// read from the public combo field after the dialog closes.
		/// </summary>
		private void InsteadByte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Access width to use in perfile instead of 1-byte access.";
		}

		private void InsteadWord_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Access width to use in perfile instead of 2-byte access.";
		}

		private void InsteadTbyte_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Access width to use in perfile instead of 3-byte access.";
		}

		private void InsteadLong_Enter(object sender, System.EventArgs e)
		{
			HelpBox.Text="Access width to use in perfile instead of 4-byte access.";
		}
	}
}
