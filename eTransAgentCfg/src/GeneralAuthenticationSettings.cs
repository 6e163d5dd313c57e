/*
 * Holds the server, proxy and login controls of the authentication page as public fields, so the
 * owning form fills and reads them directly. Beyond building the controls and docking the page,
 * the class has no behaviour of its own.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The authentication page: the eTrans server, its proxy, and the user that logs in.
	/// </summary>
	public class GeneralAuthenticationSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Lists PROD, TEST and CONFIG, but its default DropDown style also lets the user type any
		/// other text.
		/// </summary>
		public System.Windows.Forms.ComboBox drpSERVER;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtServerUrl;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox txtPROXY;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtUSERNAME;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Masks the display only; Text still returns the password as typed.
		/// </summary>
		public System.Windows.Forms.TextBox txtPASSWORD;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GeneralAuthenticationSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Docking to the top stretches the page to the parent's width.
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
			this.drpSERVER = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtServerUrl = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPROXY = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtUSERNAME = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtPASSWORD = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select the eTrans server and enter the login";
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Server:";
			// 
			// drpSERVER
			// 
			this.drpSERVER.Location = new System.Drawing.Point(102, 37);
			this.drpSERVER.Name = "drpSERVER";
			this.drpSERVER.Size = new System.Drawing.Size(276, 21);
			this.drpSERVER.TabIndex = 2;
			this.drpSERVER.FormattingEnabled = true;
			this.drpSERVER.Items.AddRange(new string[] {
                "PROD",
                "TEST",
                "CONFIG"});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Server URL:";
			// 
			// txtServerUrl
			// 
			this.txtServerUrl.Location = new System.Drawing.Point(102, 64);
			this.txtServerUrl.Name = "txtServerUrl";
			this.txtServerUrl.Size = new System.Drawing.Size(276, 20);
			this.txtServerUrl.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 94);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Proxy:";
			// 
			// txtPROXY
			// 
			this.txtPROXY.Location = new System.Drawing.Point(102, 91);
			this.txtPROXY.Name = "txtPROXY";
			this.txtPROXY.Size = new System.Drawing.Size(276, 20);
			this.txtPROXY.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Username:";
			// 
			// txtUSERNAME
			// 
			this.txtUSERNAME.Location = new System.Drawing.Point(102, 118);
			this.txtUSERNAME.Name = "txtUSERNAME";
			this.txtUSERNAME.Size = new System.Drawing.Size(276, 20);
			this.txtUSERNAME.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(20, 148);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Password:";
			// 
			// txtPASSWORD
			// 
			this.txtPASSWORD.Location = new System.Drawing.Point(102, 145);
			this.txtPASSWORD.Name = "txtPASSWORD";
			this.txtPASSWORD.Size = new System.Drawing.Size(276, 20);
			this.txtPASSWORD.TabIndex = 10;
			this.txtPASSWORD.PasswordChar = '*';
			// 
			// GeneralAuthenticationSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.drpSERVER);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtServerUrl);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtPROXY);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtUSERNAME);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtPASSWORD);
			this.Name = "GeneralAuthenticationSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
