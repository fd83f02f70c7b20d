using System;
using System.Windows.Forms;

namespace spiritxml {
	/// <summary>
	/// Chooses the key and the order by which ComponentsSort sorts the components.
	/// </summary>
	public class ComponentsSortDialog : System.Windows.Forms.Form {
		/// <summary>
		/// Each group box is its own radio group, so the sort key and the order are chosen
		/// independently of each other.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// These are public so the caller can preset the previous choice and read the new one after
		/// the dialog closes.
		/// </summary>
		public System.Windows.Forms.RadioButton radioComponentName;
		public System.Windows.Forms.RadioButton radioComponentFileName;
		public System.Windows.Forms.RadioButton radioBaseAddress;
		public System.Windows.Forms.RadioButton radioMemoryClass;
		public System.Windows.Forms.RadioButton radioExcludeProperty;
		public System.Windows.Forms.RadioButton radioIncrease;
		public System.Windows.Forms.RadioButton radioDecrease;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		
		public ComponentsSortDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioComponentName = new System.Windows.Forms.RadioButton();
			this.radioComponentFileName = new System.Windows.Forms.RadioButton();
			this.radioBaseAddress = new System.Windows.Forms.RadioButton();
			this.radioMemoryClass = new System.Windows.Forms.RadioButton();
			this.radioExcludeProperty = new System.Windows.Forms.RadioButton();
			this.radioIncrease = new System.Windows.Forms.RadioButton();
			this.radioDecrease = new System.Windows.Forms.RadioButton();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioComponentName);
			this.groupBox1.Controls.Add(this.radioComponentFileName);
			this.groupBox1.Controls.Add(this.radioBaseAddress);
			this.groupBox1.Controls.Add(this.radioMemoryClass);
			this.groupBox1.Controls.Add(this.radioExcludeProperty);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sort by";
			// 
			// radioComponentName
			// 
			this.radioComponentName.Location = new System.Drawing.Point(16, 20);
			this.radioComponentName.Name = "radioComponentName";
			this.radioComponentName.Size = new System.Drawing.Size(152, 20);
			this.radioComponentName.TabIndex = 0;
			this.radioComponentName.Text = "Component name";
			// 
			// radioComponentFileName
			// 
			this.radioComponentFileName.Location = new System.Drawing.Point(16, 44);
			this.radioComponentFileName.Name = "radioComponentFileName";
			this.radioComponentFileName.Size = new System.Drawing.Size(152, 20);
			this.radioComponentFileName.TabIndex = 1;
			this.radioComponentFileName.Text = "Component file name";
			// 
			// radioBaseAddress
			// 
			this.radioBaseAddress.Location = new System.Drawing.Point(16, 68);
			this.radioBaseAddress.Name = "radioBaseAddress";
			this.radioBaseAddress.Size = new System.Drawing.Size(152, 20);
			this.radioBaseAddress.TabIndex = 2;
			this.radioBaseAddress.Text = "Base address";
			// 
			// radioMemoryClass
			// 
			this.radioMemoryClass.Location = new System.Drawing.Point(16, 92);
			this.radioMemoryClass.Name = "radioMemoryClass";
			this.radioMemoryClass.Size = new System.Drawing.Size(152, 20);
			this.radioMemoryClass.TabIndex = 3;
			this.radioMemoryClass.Text = "Memory class";
			// 
			// radioExcludeProperty
			// 
			this.radioExcludeProperty.Location = new System.Drawing.Point(16, 116);
			this.radioExcludeProperty.Name = "radioExcludeProperty";
			this.radioExcludeProperty.Size = new System.Drawing.Size(152, 20);
			this.radioExcludeProperty.TabIndex = 4;
			this.radioExcludeProperty.Text = "Exclude property";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioIncrease);
			this.groupBox2.Controls.Add(this.radioDecrease);
			this.groupBox2.Location = new System.Drawing.Point(192, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(120, 72);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Order";
			// 
			// radioIncrease
			// 
			this.radioIncrease.Location = new System.Drawing.Point(16, 20);
			this.radioIncrease.Name = "radioIncrease";
			this.radioIncrease.Size = new System.Drawing.Size(96, 20);
			this.radioIncrease.TabIndex = 0;
			this.radioIncrease.Text = "Increasing";
			// 
			// radioDecrease
			// 
			this.radioDecrease.Location = new System.Drawing.Point(16, 44);
			this.radioDecrease.Name = "radioDecrease";
			this.radioDecrease.Size = new System.Drawing.Size(96, 20);
			this.radioDecrease.TabIndex = 1;
			this.radioDecrease.Text = "Decreasing";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(152, 160);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(237, 160);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 3;
			this.CancelButton.Text = "Cancel";
			// 
			// ComponentsSortDialog
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 192);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComponentsSortDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sort Components";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
