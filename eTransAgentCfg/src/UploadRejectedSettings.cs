/*
 * A designer-built page with two labelled text boxes, one for a folder and one for a notification
 * address. The boxes are public fields, so code outside the control reads and writes their values,
 * and the control itself neither checks nor stores them.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The rejected files page: where a rejected upload is moved, and who gets the notice.
	/// </summary>
	public class UploadRejectedSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtRejectedFolder;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtRejectedEmail;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UploadRejectedSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This is set after InitializeComponent so that it overrides the designer's layout:
			// the page keeps its 300-pixel height and stretches to its parent's width.
			this.Dock = System.Windows.Forms.DockStyle.Top;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check is
				// what skips the call.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRejectedFolder = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtRejectedEmail = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Files rejected by eTrans";
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Folder:";
			// 
			// txtRejectedFolder
			// 
			this.txtRejectedFolder.Location = new System.Drawing.Point(102, 37);
			this.txtRejectedFolder.Name = "txtRejectedFolder";
			this.txtRejectedFolder.Size = new System.Drawing.Size(276, 20);
			this.txtRejectedFolder.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Notify e-mail:";
			// 
			// txtRejectedEmail
			// 
			this.txtRejectedEmail.Location = new System.Drawing.Point(102, 64);
			this.txtRejectedEmail.Name = "txtRejectedEmail";
			this.txtRejectedEmail.Size = new System.Drawing.Size(276, 20);
			this.txtRejectedEmail.TabIndex = 4;
			// 
			// UploadRejectedSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtRejectedFolder);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtRejectedEmail);
			this.Name = "UploadRejectedSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
