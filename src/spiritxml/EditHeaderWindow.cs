using System;
using System.Windows.Forms;

namespace spiritxml {
	/// <summary>
	/// Edits the header text that GenerateHeader writes at the top of the perfile.
	/// </summary>
	public class EditHeaderWindow : System.Windows.Forms.Form {
		/// <summary>
		/// This is public so the caller can fill in the current header and read the edited text
		/// back after OK.
		/// </summary>
		public System.Windows.Forms.TextBox HeaderContentEditBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		
		public EditHeaderWindow()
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
			this.HeaderContentEditBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// HeaderContentEditBox
			// 
			this.HeaderContentEditBox.AcceptsReturn = true;
			this.HeaderContentEditBox.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.HeaderContentEditBox.Location = new System.Drawing.Point(8, 8);
			this.HeaderContentEditBox.Multiline = true;
			this.HeaderContentEditBox.Name = "HeaderContentEditBox";
			this.HeaderContentEditBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.HeaderContentEditBox.Size = new System.Drawing.Size(576, 264);
			this.HeaderContentEditBox.TabIndex = 0;
			this.HeaderContentEditBox.WordWrap = false;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(424, 280);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(512, 280);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 2;
			this.CancelButton.Text = "Cancel";
			// 
			// EditHeaderWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 312);
			this.Controls.Add(this.HeaderContentEditBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditHeaderWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit header content";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
