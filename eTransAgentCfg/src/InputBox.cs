/*
 * Asks for one line of text in a fixed-size dialog centred on its owner. The caller shows it,
 * checks the DialogResult and then reads EnteredText.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// A small dialog that asks for one line of text, such as a new profile name.
	/// </summary>
	public class InputBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.TextBox txtInput;
		/// <summary>
		/// AcceptButton and CancelButton are set below, so Enter closes the dialog with OK and
		/// Escape closes it with Cancel.
		/// </summary>
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCANCEL;

		public InputBox(string prompt, string title, string defaultText)
		{
			InitializeComponent();
			this.lblPrompt.Text = prompt;
			this.Text = title;
			this.txtInput.Text = defaultText;
		}

		/// <summary>
		/// The text in the box when the dialog closed.
		/// </summary>
		public string EnteredText
		{
			// This also returns the typed text after Cancel, so check the DialogResult first.
			get { return txtInput.Text; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCANCEL = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(12, 15);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(200, 13);
			this.lblPrompt.TabIndex = 0;
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(15, 35);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(300, 20);
			this.txtInput.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(159, 65);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCANCEL
			// 
			this.btnCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCANCEL.Location = new System.Drawing.Point(240, 65);
			this.btnCANCEL.Name = "btnCANCEL";
			this.btnCANCEL.Size = new System.Drawing.Size(75, 23);
			this.btnCANCEL.TabIndex = 3;
			this.btnCANCEL.Text = "Cancel";
			this.btnCANCEL.UseVisualStyleBackColor = true;
			// 
			// InputBox
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCANCEL;
			this.ClientSize = new System.Drawing.Size(330, 100);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCANCEL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
