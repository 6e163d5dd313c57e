/*
 * Holds the upload and download queue folder boxes of the folder page as public fields, so the
 * owning form fills and reads them. After the designer code builds the controls, the page is
 * docked to the top of its parent.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The folder page: the queue folders for upload and download.
	/// </summary>
	public class GeneralFolderSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtUploadFolder;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Has the same name as the download box on the advanced download page, but it is a
		/// separate control with its own value.
		/// </summary>
		public System.Windows.Forms.TextBox txtDownloadFolder;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GeneralFolderSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.Top;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.txtUploadFolder = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDownloadFolder = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Queue folders";
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Upload:";
			// 
			// txtUploadFolder
			// 
			this.txtUploadFolder.Location = new System.Drawing.Point(102, 37);
			this.txtUploadFolder.Name = "txtUploadFolder";
			this.txtUploadFolder.Size = new System.Drawing.Size(276, 20);
			this.txtUploadFolder.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Download:";
			// 
			// txtDownloadFolder
			// 
			this.txtDownloadFolder.Location = new System.Drawing.Point(102, 64);
			this.txtDownloadFolder.Name = "txtDownloadFolder";
			this.txtDownloadFolder.Size = new System.Drawing.Size(276, 20);
			this.txtDownloadFolder.TabIndex = 4;
			// 
			// GeneralFolderSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtUploadFolder);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtDownloadFolder);
			this.Name = "GeneralFolderSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
