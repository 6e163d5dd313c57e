/*
 * A user control that collects upload options: the source folder, an optional copy folder, an
 * optional OIO/UBL transform with its destination folder, a deliverance id, and an optional batch
 * schedule. The event handlers do two things: they fill folder text boxes from folder browser
 * dialogs, and they show or hide dependent controls when a check box changes. The user's inputs
 * are exposed as public fields.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// Summary description for UploadAdvancedSettings.
	/// </summary>
	public class UploadAdvancedSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtUploadFolder;
		private System.Windows.Forms.Button btnBROWSE;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.CheckBox chkEnableCopy;
		public System.Windows.Forms.TextBox txtFolderCopy;
		private System.Windows.Forms.Label lblCopy;
		private System.Windows.Forms.Button btnFOLDER_COPY;
		/// <summary>
		/// MaxLength is set to 8 in InitializeComponent, so typing stops at eight characters.
		/// </summary>
		public System.Windows.Forms.TextBox txtUploadLEV_ID;
		private System.Windows.Forms.Label label3;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UploadAdvancedSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Docking to the top makes the control take its parent's full width at its designed
			// height.
			this.Dock =System.Windows.Forms.DockStyle.Top;
		}

		/// <summary>
		/// The picker opens at the current text. Only an OK result overwrites txtUploadFolder, so
		/// cancelling keeps whatever path was typed.
		/// </summary>
		private void btnBROWSE_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			folderBrowserDialog1.Description ="Please select a source folder for upload.";
			folderBrowserDialog1.RootFolder =Environment.SpecialFolder.Desktop ;
			folderBrowserDialog1.SelectedPath =txtUploadFolder.Text;

			if(folderBrowserDialog1.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
				this.txtUploadFolder.Text =folderBrowserDialog1.SelectedPath ;
		}

		/// <summary>
		/// The copy folder's label, text box and button start hidden. They become visible together
		/// only while the box is checked. Unchecking hides them but leaves txtFolderCopy's text in
		/// place.
		/// </summary>
		private void chkEnableCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			this.lblCopy.Visible =this.chkEnableCopy.Checked ;
			this.txtFolderCopy.Visible =this.chkEnableCopy.Checked ;
			this.btnFOLDER_COPY.Visible = this.chkEnableCopy.Checked ;
		}

		/// <summary>
		/// Uses the same pattern as the upload folder browser, but writes to txtFolderCopy.
		/// </summary>
		private void btnFOLDER_COPY_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			folderBrowserDialog1.Description ="Please select a folder for copy of uploaded files.";
			folderBrowserDialog1.RootFolder =Environment.SpecialFolder.Desktop ;
			folderBrowserDialog1.SelectedPath =txtFolderCopy.Text ;

			if(folderBrowserDialog1.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
			{
				this.txtFolderCopy.Text =folderBrowserDialog1.SelectedPath ;
            }
        }

		/// <summary>
		/// This handler is wired to btnOIOFolder, which sits inside grpTransform.
		/// </summary>
		private void btnBROWSEOIOXML_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			folderBrowserDialog1.Description ="Please select a folder to store transformed files:";
			folderBrowserDialog1.RootFolder =Environment.SpecialFolder.Desktop ;
			folderBrowserDialog1.SelectedPath =txtOIOXMLfolder.Text;

			if(folderBrowserDialog1.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
			{
				this.txtOIOXMLfolder.Text  = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Hiding grpTransform does not change the radio selection or clear txtOIOXMLfolder.
		/// Refresh repaints at once rather than waiting for the next paint.
		/// </summary>
		private void chkOIOTransform_CheckedChanged(object sender, System.EventArgs e)
		{
			this.grpTransform.Visible =this.chkOIOTransform.Checked ;
			this.Refresh();
		}

		private void radioTransform_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
        #region Batch code

        /// <summary>
        /// The schedule label and drop-down start hidden and follow this check box.
        /// </summary>
        private void chkBatch_CheckedChanged(object sender, System.EventArgs e)
        {
            this.lblBatchSchedule.Visible = this.chkBatch.Checked;
            this.drpBatchSCHEDULE.Visible = this.chkBatch.Checked;
            this.Refresh();
        }
        private void drpBatchSCHEDULE_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        public System.Windows.Forms.CheckBox chkBatch;
        private System.Windows.Forms.Label lblBatchSchedule;
        /// <summary>
        /// Holds seven choices from "1 minute" to "day". No item is preselected, so SelectedIndex
        /// stays -1 until the user picks one.
        /// </summary>
        public System.Windows.Forms.ComboBox drpBatchSCHEDULE;
        #endregion
        private System.Windows.Forms.Label label6;
		public System.Windows.Forms.RadioButton radioOIO;
        private System.Windows.Forms.Button btnOIOFolder;
		public System.Windows.Forms.TextBox txtOIOXMLfolder;
        public System.Windows.Forms.RadioButton radioUBL;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.CheckBox chkOIOTransform;
		public System.Windows.Forms.GroupBox grpTransform;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so the null check prevents a
			// call on null.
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
			this.btnBROWSE = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.chkEnableCopy = new System.Windows.Forms.CheckBox();
			this.txtFolderCopy = new System.Windows.Forms.TextBox();
			this.lblCopy = new System.Windows.Forms.Label();
			this.btnFOLDER_COPY = new System.Windows.Forms.Button();
			this.txtUploadLEV_ID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.grpTransform = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.radioOIO = new System.Windows.Forms.RadioButton();
			this.btnOIOFolder = new System.Windows.Forms.Button();
			this.txtOIOXMLfolder = new System.Windows.Forms.TextBox();
			this.radioUBL = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.chkOIOTransform = new System.Windows.Forms.CheckBox();
            this.chkBatch = new System.Windows.Forms.CheckBox();
            this.lblBatchSchedule = new System.Windows.Forms.Label();
            this.drpBatchSCHEDULE = new System.Windows.Forms.ComboBox();
            this.grpTransform.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(286, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select the source folder for files to upload";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Folder:";
			// 
			// txtUploadFolder
			// 
			this.txtUploadFolder.Location = new System.Drawing.Point(102, 34);
			this.txtUploadFolder.Name = "txtUploadFolder";
			this.txtUploadFolder.Size = new System.Drawing.Size(187, 20);
			this.txtUploadFolder.TabIndex = 2;
			// 
			// btnBROWSE
			// 
			this.btnBROWSE.Location = new System.Drawing.Point(304, 31);
			this.btnBROWSE.Name = "btnBROWSE";
			this.btnBROWSE.Size = new System.Drawing.Size(75, 23);
			this.btnBROWSE.TabIndex = 3;
			this.btnBROWSE.Text = "Browse";
			this.btnBROWSE.UseVisualStyleBackColor = true;
			this.btnBROWSE.Click += new System.EventHandler(this.btnBROWSE_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(20, 234);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(290, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Enable or disable saving of copy of uploaded files";
			// 
			// chkEnableCopy
			// 
			this.chkEnableCopy.AutoSize = true;
			this.chkEnableCopy.Location = new System.Drawing.Point(23, 251);
			this.chkEnableCopy.Name = "chkEnableCopy";
			this.chkEnableCopy.Size = new System.Drawing.Size(250, 17);
			this.chkEnableCopy.TabIndex = 11;
			this.chkEnableCopy.Text = "Save a copy of uploaded files to selected folder";
			this.chkEnableCopy.UseVisualStyleBackColor = true;
			this.chkEnableCopy.CheckedChanged += new System.EventHandler(this.chkEnableCopy_CheckedChanged);
			// 
			// txtFolderCopy
			// 
			this.txtFolderCopy.Location = new System.Drawing.Point(102, 268);
			this.txtFolderCopy.Name = "txtFolderCopy";
			this.txtFolderCopy.Size = new System.Drawing.Size(187, 20);
			this.txtFolderCopy.TabIndex = 13;
			this.txtFolderCopy.Visible = false;
			// 
			// lblCopy
			// 
			this.lblCopy.AutoSize = true;
			this.lblCopy.Location = new System.Drawing.Point(52, 271);
			this.lblCopy.Name = "lblCopy";
			this.lblCopy.Size = new System.Drawing.Size(39, 13);
			this.lblCopy.TabIndex = 12;
			this.lblCopy.Text = "Folder:";
			this.lblCopy.Visible = false;
			// 
			// btnFOLDER_COPY
			// 
			this.btnFOLDER_COPY.Location = new System.Drawing.Point(304, 265);
			this.btnFOLDER_COPY.Name = "btnFOLDER_COPY";
			this.btnFOLDER_COPY.Size = new System.Drawing.Size(75, 23);
			this.btnFOLDER_COPY.TabIndex = 14;
			this.btnFOLDER_COPY.Text = "Browse";
			this.btnFOLDER_COPY.UseVisualStyleBackColor = true;
			this.btnFOLDER_COPY.Visible = false;
			this.btnFOLDER_COPY.Click += new System.EventHandler(this.btnFOLDER_COPY_Click);
			// 
			// txtUploadLEV_ID
			// 
			this.txtUploadLEV_ID.Location = new System.Drawing.Point(102, 181);
			this.txtUploadLEV_ID.MaxLength = 8;
			this.txtUploadLEV_ID.Name = "txtUploadLEV_ID";
			this.txtUploadLEV_ID.Size = new System.Drawing.Size(187, 20);
			this.txtUploadLEV_ID.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Deliverance id.:";
			// 
			// grpTransform
			// 
			this.grpTransform.Controls.Add(this.label6);
			this.grpTransform.Controls.Add(this.radioOIO);
			this.grpTransform.Controls.Add(this.btnOIOFolder);
			this.grpTransform.Controls.Add(this.txtOIOXMLfolder);
			this.grpTransform.Controls.Add(this.radioUBL);
			this.grpTransform.Controls.Add(this.label4);
			this.grpTransform.Location = new System.Drawing.Point(22, 83);
			this.grpTransform.Name = "grpTransform";
			this.grpTransform.Size = new System.Drawing.Size(356, 97);
			this.grpTransform.TabIndex = 15;
			this.grpTransform.TabStop = false;
			this.grpTransform.Text = "OIO/UBL transform before file is uploaded";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label6.Location = new System.Drawing.Point(80, 66);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(214, 13);
			this.label6.TabIndex = 20;
			this.label6.Text = "Select destination folder for transformed files";
			// 
			// radioOIO
			// 
			this.radioOIO.AutoSize = true;
			this.radioOIO.Location = new System.Drawing.Point(178, 17);
			this.radioOIO.Name = "radioOIO";
			this.radioOIO.Size = new System.Drawing.Size(147, 17);
			this.radioOIO.TabIndex = 19;
			this.radioOIO.TabStop = true;
			this.radioOIO.Text = "Transform UBL to OIOXml";
			this.radioOIO.UseVisualStyleBackColor = true;
			// 
			// btnOIOFolder
			// 
			this.btnOIOFolder.Location = new System.Drawing.Point(270, 40);
			this.btnOIOFolder.Name = "btnOIOFolder";
			this.btnOIOFolder.Size = new System.Drawing.Size(75, 23);
			this.btnOIOFolder.TabIndex = 18;
			this.btnOIOFolder.Text = "Browse";
			this.btnOIOFolder.UseVisualStyleBackColor = true;
			this.btnOIOFolder.Click += new System.EventHandler(this.btnBROWSEOIOXML_Click);
			// 
			// txtOIOXMLfolder
			// 
			this.txtOIOXMLfolder.Location = new System.Drawing.Point(80, 42);
			this.txtOIOXMLfolder.Name = "txtOIOXMLfolder";
			this.txtOIOXMLfolder.Size = new System.Drawing.Size(187, 20);
			this.txtOIOXMLfolder.TabIndex = 17;
			// 
			// radioUBL
			// 
			this.radioUBL.AutoSize = true;
			this.radioUBL.Location = new System.Drawing.Point(16, 17);
			this.radioUBL.Name = "radioUBL";
			this.radioUBL.Size = new System.Drawing.Size(147, 17);
			this.radioUBL.TabIndex = 1;
			this.radioUBL.TabStop = true;
			this.radioUBL.Text = "Transform OIOXml to UBL";
			this.radioUBL.UseVisualStyleBackColor = true;
			this.radioUBL.CheckedChanged += new System.EventHandler(this.radioTransform_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(40, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 13);
			this.label4.TabIndex = 16;
			this.label4.Text = "Folder:";
			// 
			// chkOIOTransform
			// 
			this.chkOIOTransform.AutoSize = true;
			this.chkOIOTransform.Location = new System.Drawing.Point(22, 60);
			this.chkOIOTransform.Name = "chkOIOTransform";
			this.chkOIOTransform.Size = new System.Drawing.Size(179, 17);
			this.chkOIOTransform.TabIndex = 0;
			this.chkOIOTransform.Text = "Perform OIO/UBL transformation";
			this.chkOIOTransform.UseVisualStyleBackColor = true;
			this.chkOIOTransform.CheckedChanged += new System.EventHandler(this.chkOIOTransform_CheckedChanged);
            // 
            // chkBatch
            // 
            this.chkBatch.AutoSize = true;
            this.chkBatch.Location = new System.Drawing.Point(22, 210);
            this.chkBatch.Name = "chkBatch";
            this.chkBatch.Size = new System.Drawing.Size(97, 17);
            this.chkBatch.TabIndex = 16;
            this.chkBatch.Text = "Batch handling";
            this.chkBatch.UseVisualStyleBackColor = true;
            this.chkBatch.CheckedChanged += new System.EventHandler(this.chkBatch_CheckedChanged);
            // 
            // lblBatchSchedule
            // 
            this.lblBatchSchedule.AutoSize = true;
            this.lblBatchSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBatchSchedule.Location = new System.Drawing.Point(132, 211);
            this.lblBatchSchedule.Name = "lblBatchSchedule";
            this.lblBatchSchedule.Size = new System.Drawing.Size(68, 13);
            this.lblBatchSchedule.TabIndex = 18;
            this.lblBatchSchedule.Text = "Run every ...";
            this.lblBatchSchedule.Visible = false;
            // 
            // drpBatchSCHEDULE
            // 
            this.drpBatchSCHEDULE.FormattingEnabled = true;
            this.drpBatchSCHEDULE.Location = new System.Drawing.Point(206, 207);
            this.drpBatchSCHEDULE.Name = "drpBatchSCHEDULE";
            this.drpBatchSCHEDULE.Items.AddRange(new string[] {
                "1 minute",
                "5 minutes",
                "15 minutes",
                "½ hour",
                "hour",
                "4 hours",
                "day"});
            this.drpBatchSCHEDULE.Size = new System.Drawing.Size(172, 21);
            this.drpBatchSCHEDULE.TabIndex = 17;
            this.drpBatchSCHEDULE.Visible = false;
            this.drpBatchSCHEDULE.SelectedIndexChanged += new System.EventHandler(this.drpBatchSCHEDULE_SelectedIndexChanged);

            // 
            // UploadAdvancedSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBatchSchedule);
            this.Controls.Add(this.drpBatchSCHEDULE);
            this.Controls.Add(this.chkBatch);
            this.Controls.Add(this.grpTransform);
			this.Controls.Add(this.txtUploadLEV_ID);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnFOLDER_COPY);
			this.Controls.Add(this.chkOIOTransform);
			this.Controls.Add(this.txtFolderCopy);
			this.Controls.Add(this.lblCopy);
			this.Controls.Add(this.chkEnableCopy);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnBROWSE);
			this.Controls.Add(this.txtUploadFolder);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "UploadAdvancedSettings";
			this.Size = new System.Drawing.Size(410, 300);
			this.grpTransform.ResumeLayout(false);
			this.grpTransform.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
	}
}
