using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The log page: the folder of the agent's log file.
	/// </summary>
	public class LogSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtLOG;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblLOG_FILE_NAME;
		/// <summary>
		/// The name of the log file in the folder; SaveGeneral joins the two into LOG_FILE.
		/// </summary>
		public string LOG_FILE_NAME = "eTransAgentLog.txt";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LogSettings()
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
			this.txtLOG = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblLOG_FILE_NAME = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select the folder for the log file";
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
			// txtLOG
			// 
			this.txtLOG.Location = new System.Drawing.Point(102, 37);
			this.txtLOG.Name = "txtLOG";
			this.txtLOG.Size = new System.Drawing.Size(276, 20);
			this.txtLOG.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Log file:";
			// 
			// lblLOG_FILE_NAME
			// 
			this.lblLOG_FILE_NAME.AutoSize = true;
			this.lblLOG_FILE_NAME.Location = new System.Drawing.Point(102, 67);
			this.lblLOG_FILE_NAME.Name = "lblLOG_FILE_NAME";
			this.lblLOG_FILE_NAME.Size = new System.Drawing.Size(200, 13);
			this.lblLOG_FILE_NAME.TabIndex = 4;
			this.lblLOG_FILE_NAME.Text = "";
			this.lblLOG_FILE_NAME.Text = this.LOG_FILE_NAME;
			// 
			// LogSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtLOG);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblLOG_FILE_NAME);
			this.Name = "LogSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
