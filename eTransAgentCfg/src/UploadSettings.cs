using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// Summary description for UploadSettings.
	/// </summary>
	public class UploadSettings : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chkEnabled;

		private System.ComponentModel.Container components = null;

		public UploadSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.Top;
		}

		/// <summary>
		/// Save runs before reload so the profile is read back with the new Enabled state.
		/// </summary>
		private void chkEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// FindForm returns null until the control is placed on a form. In that case nothing is
			// saved or reloaded.
			Form1 parentForm = (Form1)this.FindForm();
			if(parentForm != null)
			{
				parentForm.saveSettings(false);
				parentForm.switchProfile(parentForm.objSettings.Title);
			}			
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
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Location = new System.Drawing.Point(30, 30);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(65, 17);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// UploadSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkEnabled);
			this.Name = "UploadSettings";
			this.Size = new System.Drawing.Size(365, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
