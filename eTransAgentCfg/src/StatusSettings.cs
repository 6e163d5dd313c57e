using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The status page: the state of the installed agent service, which OK restarts.
	/// </summary>
	public class StatusSettings : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The installed name of the service, as ProjectInstaller sets it.
		/// </summary>
		public string SERVICE_NAME = "eTransAgentSrvc1";
		public bool SERVICE_INSTALLED = false;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblSTATUS;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StatusSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.Top;
		}

		/// <summary>
		/// Reads the service's state and shows it. A service that can't be found or queried shows
		/// as not installed.
		/// </summary>
		public void getETransAgentServiceStatus()
		{
			try
			{
				using (ServiceController sc = new ServiceController(SERVICE_NAME))
				{
					lblSTATUS.Text = sc.Status.ToString();
				}
				SERVICE_INSTALLED = true;
			}
			catch (Exception)
			{
				lblSTATUS.Text = "Not installed";
				SERVICE_INSTALLED = false;
			}
		}

		public bool stopService()
		{
			return changeService(ServiceControllerStatus.Stopped);
		}

		public bool startService()
		{
			return changeService(ServiceControllerStatus.Running);
		}

		/// <summary>
		/// Stops or starts the service and waits for the state; false with a message on failure.
		/// </summary>
		private bool changeService(ServiceControllerStatus wanted)
		{
			try
			{
				using (ServiceController sc = new ServiceController(SERVICE_NAME))
				{
					if (wanted == ServiceControllerStatus.Running) sc.Start(); else sc.Stop();
					sc.WaitForStatus(wanted, TimeSpan.FromSeconds(30));
				}
				getETransAgentServiceStatus();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("The service " + SERVICE_NAME + " could not be set to " + wanted.ToString() + ": " + ex.Message, "Service error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSTATUS = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Status of the eTransAgent service";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Status:";
			// 
			// lblSTATUS
			// 
			this.lblSTATUS.AutoSize = true;
			this.lblSTATUS.Location = new System.Drawing.Point(102, 40);
			this.lblSTATUS.Name = "lblSTATUS";
			this.lblSTATUS.Size = new System.Drawing.Size(200, 13);
			this.lblSTATUS.TabIndex = 2;
			// 
			// StatusSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblSTATUS);
			this.Name = "StatusSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
