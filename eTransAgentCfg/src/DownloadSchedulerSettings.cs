using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The scheduler page: how often the agent looks for files to download.
	/// </summary>
	public class DownloadSchedulerSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox drpSCHEDULE;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadSchedulerSettings()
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
			this.drpSCHEDULE = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select how often to download";
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Run every ...";
			// 
			// drpSCHEDULE
			// 
			this.drpSCHEDULE.Location = new System.Drawing.Point(102, 37);
			this.drpSCHEDULE.Name = "drpSCHEDULE";
			this.drpSCHEDULE.Size = new System.Drawing.Size(172, 21);
			this.drpSCHEDULE.TabIndex = 2;
			this.drpSCHEDULE.FormattingEnabled = true;
			this.drpSCHEDULE.Items.AddRange(new string[] {
                "30 seconds",
                "1 minute",
                "5 minutes",
                "15 minutes",
                "½ hour",
                "hour",
                "4 hours",
                "day"});
			// 
			// DownloadSchedulerSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.drpSCHEDULE);
			this.Name = "DownloadSchedulerSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
