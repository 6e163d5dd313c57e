/*
 * Holds the controls of the advanced download page and hands them out as public fields, so the
 * owning form reads and writes their values directly; this class neither loads nor saves them. Its
 * only behaviour of its own is that the OIO/UBL checkbox shows or hides the transform group. Each
 * of the ten rule rows pairs a file-name prefix box with a folder box.
 */
using System;
using System.Windows.Forms;

namespace eTransAgentCfg
{
	/// <summary>
	/// The advanced download page: the download folder, time stamp, OIO/UBL transformation and the ten rules that sort files into folders.
	/// </summary>
	public class DownloadAdvancedSettings : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Public, like the other value controls, so the owner fills it and reads it back; nothing
		/// here checks the path.
		/// </summary>
		public System.Windows.Forms.TextBox txtDownloadFolder;
		public System.Windows.Forms.CheckBox chkAppendTimeStamp;
		public System.Windows.Forms.CheckBox chkOIOTransform;
		public System.Windows.Forms.GroupBox grpTransform;
		/// <summary>
		/// Both radios sit inside grpTransform, so checking one clears the other; neither starts
		/// checked.
		/// </summary>
		public System.Windows.Forms.RadioButton radioUBL;
		public System.Windows.Forms.RadioButton radioOIO;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox txtOIOXMLfolder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Rows 01 to 05 form a left column and rows 06 to 10 a right one, 22 pixels apart from y
		/// 200. For example, rule 08 is the third row of the right column, at y 200 + 2 × 22 = 244.
		/// Tab order runs 01 prefix, 01 folder, 02 prefix and so on.
		/// </summary>
		public System.Windows.Forms.TextBox txtFilename01;
		public System.Windows.Forms.TextBox txtFolder01;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox txtFilename02;
		public System.Windows.Forms.TextBox txtFolder02;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox txtFilename03;
		public System.Windows.Forms.TextBox txtFolder03;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox txtFilename04;
		public System.Windows.Forms.TextBox txtFolder04;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox txtFilename05;
		public System.Windows.Forms.TextBox txtFolder05;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtFilename06;
		public System.Windows.Forms.TextBox txtFolder06;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox txtFilename07;
		public System.Windows.Forms.TextBox txtFolder07;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.TextBox txtFilename08;
		public System.Windows.Forms.TextBox txtFolder08;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.TextBox txtFilename09;
		public System.Windows.Forms.TextBox txtFolder09;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.TextBox txtFilename10;
		public System.Windows.Forms.TextBox txtFolder10;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadAdvancedSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Docking to the top stretches the page to the parent's width and keeps its designed
			// height of 315.
			this.Dock = System.Windows.Forms.DockStyle.Top;
		}

		/// <summary>
		/// Hiding the group hides its radios and folder box together. Their values are kept while
		/// hidden.
		/// </summary>
		private void chkOIOTransform_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs only when Checked changes, so setting Checked to the value it already has
			// leaves the group's visibility as it was.
			this.grpTransform.Visible = this.chkOIOTransform.Checked;
			// Repaints the page at once instead of waiting for the next paint message.
			this.Refresh();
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
			// The base call also disposes the child controls held in Controls.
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
			this.txtDownloadFolder = new System.Windows.Forms.TextBox();
			this.chkAppendTimeStamp = new System.Windows.Forms.CheckBox();
			this.chkOIOTransform = new System.Windows.Forms.CheckBox();
			this.grpTransform = new System.Windows.Forms.GroupBox();
			this.radioUBL = new System.Windows.Forms.RadioButton();
			this.radioOIO = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.txtOIOXMLfolder = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFilename01 = new System.Windows.Forms.TextBox();
			this.txtFolder01 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFilename02 = new System.Windows.Forms.TextBox();
			this.txtFolder02 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtFilename03 = new System.Windows.Forms.TextBox();
			this.txtFolder03 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtFilename04 = new System.Windows.Forms.TextBox();
			this.txtFolder04 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtFilename05 = new System.Windows.Forms.TextBox();
			this.txtFolder05 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtFilename06 = new System.Windows.Forms.TextBox();
			this.txtFolder06 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtFilename07 = new System.Windows.Forms.TextBox();
			this.txtFolder07 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFilename08 = new System.Windows.Forms.TextBox();
			this.txtFolder08 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtFilename09 = new System.Windows.Forms.TextBox();
			this.txtFolder09 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtFilename10 = new System.Windows.Forms.TextBox();
			this.txtFolder10 = new System.Windows.Forms.TextBox();
			this.grpTransform.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(330, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select the destination folder for downloaded files";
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
			// txtDownloadFolder
			// 
			this.txtDownloadFolder.Location = new System.Drawing.Point(102, 37);
			this.txtDownloadFolder.Name = "txtDownloadFolder";
			this.txtDownloadFolder.Size = new System.Drawing.Size(276, 20);
			this.txtDownloadFolder.TabIndex = 2;
			// 
			// chkAppendTimeStamp
			// 
			this.chkAppendTimeStamp.AutoSize = true;
			this.chkAppendTimeStamp.Location = new System.Drawing.Point(22, 63);
			this.chkAppendTimeStamp.Name = "chkAppendTimeStamp";
			this.chkAppendTimeStamp.Size = new System.Drawing.Size(200, 17);
			this.chkAppendTimeStamp.TabIndex = 3;
			this.chkAppendTimeStamp.Text = "Append a time stamp to the file name";
			this.chkAppendTimeStamp.UseVisualStyleBackColor = true;
			// 
			// chkOIOTransform
			// 
			this.chkOIOTransform.AutoSize = true;
			this.chkOIOTransform.Location = new System.Drawing.Point(22, 83);
			this.chkOIOTransform.Name = "chkOIOTransform";
			this.chkOIOTransform.Size = new System.Drawing.Size(179, 17);
			this.chkOIOTransform.TabIndex = 4;
			this.chkOIOTransform.Text = "Perform OIO/UBL transformation";
			this.chkOIOTransform.UseVisualStyleBackColor = true;
			this.chkOIOTransform.CheckedChanged += new System.EventHandler(this.chkOIOTransform_CheckedChanged);
			// 
			// grpTransform
			// 
			this.grpTransform.Controls.Add(this.radioUBL);
			this.grpTransform.Controls.Add(this.radioOIO);
			this.grpTransform.Controls.Add(this.label4);
			this.grpTransform.Controls.Add(this.txtOIOXMLfolder);
			this.grpTransform.Location = new System.Drawing.Point(22, 103);
			this.grpTransform.Name = "grpTransform";
			this.grpTransform.Size = new System.Drawing.Size(356, 70);
			this.grpTransform.TabIndex = 5;
			this.grpTransform.TabStop = false;
			this.grpTransform.Text = "OIO/UBL transform after file is downloaded";
			// 
			// radioUBL
			// 
			this.radioUBL.AutoSize = true;
			this.radioUBL.Location = new System.Drawing.Point(16, 17);
			this.radioUBL.Name = "radioUBL";
			this.radioUBL.Size = new System.Drawing.Size(147, 17);
			this.radioUBL.TabIndex = 6;
			this.radioUBL.Text = "Transform OIOXml to UBL";
			this.radioUBL.UseVisualStyleBackColor = true;
			this.radioUBL.TabStop = true;
			// 
			// radioOIO
			// 
			this.radioOIO.AutoSize = true;
			this.radioOIO.Location = new System.Drawing.Point(178, 17);
			this.radioOIO.Name = "radioOIO";
			this.radioOIO.Size = new System.Drawing.Size(147, 17);
			this.radioOIO.TabIndex = 7;
			this.radioOIO.Text = "Transform UBL to OIOXml";
			this.radioOIO.UseVisualStyleBackColor = true;
			this.radioOIO.TabStop = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(40, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Folder:";
			// 
			// txtOIOXMLfolder
			// 
			this.txtOIOXMLfolder.Location = new System.Drawing.Point(80, 40);
			this.txtOIOXMLfolder.Name = "txtOIOXMLfolder";
			this.txtOIOXMLfolder.Size = new System.Drawing.Size(265, 20);
			this.txtOIOXMLfolder.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 180);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(330, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Move files whose name starts with ... to folder ...";
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(20, 203);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(19, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "01";
			// 
			// txtFilename01
			// 
			this.txtFilename01.Location = new System.Drawing.Point(40, 200);
			this.txtFilename01.Name = "txtFilename01";
			this.txtFilename01.Size = new System.Drawing.Size(80, 20);
			this.txtFilename01.TabIndex = 12;
			// 
			// txtFolder01
			// 
			this.txtFolder01.Location = new System.Drawing.Point(124, 200);
			this.txtFolder01.Name = "txtFolder01";
			this.txtFolder01.Size = new System.Drawing.Size(80, 20);
			this.txtFolder01.TabIndex = 13;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(20, 225);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "02";
			// 
			// txtFilename02
			// 
			this.txtFilename02.Location = new System.Drawing.Point(40, 222);
			this.txtFilename02.Name = "txtFilename02";
			this.txtFilename02.Size = new System.Drawing.Size(80, 20);
			this.txtFilename02.TabIndex = 15;
			// 
			// txtFolder02
			// 
			this.txtFolder02.Location = new System.Drawing.Point(124, 222);
			this.txtFolder02.Name = "txtFolder02";
			this.txtFolder02.Size = new System.Drawing.Size(80, 20);
			this.txtFolder02.TabIndex = 16;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(20, 247);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(19, 13);
			this.label8.TabIndex = 17;
			this.label8.Text = "03";
			// 
			// txtFilename03
			// 
			this.txtFilename03.Location = new System.Drawing.Point(40, 244);
			this.txtFilename03.Name = "txtFilename03";
			this.txtFilename03.Size = new System.Drawing.Size(80, 20);
			this.txtFilename03.TabIndex = 18;
			// 
			// txtFolder03
			// 
			this.txtFolder03.Location = new System.Drawing.Point(124, 244);
			this.txtFolder03.Name = "txtFolder03";
			this.txtFolder03.Size = new System.Drawing.Size(80, 20);
			this.txtFolder03.TabIndex = 19;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(20, 269);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(19, 13);
			this.label9.TabIndex = 20;
			this.label9.Text = "04";
			// 
			// txtFilename04
			// 
			this.txtFilename04.Location = new System.Drawing.Point(40, 266);
			this.txtFilename04.Name = "txtFilename04";
			this.txtFilename04.Size = new System.Drawing.Size(80, 20);
			this.txtFilename04.TabIndex = 21;
			// 
			// txtFolder04
			// 
			this.txtFolder04.Location = new System.Drawing.Point(124, 266);
			this.txtFolder04.Name = "txtFolder04";
			this.txtFolder04.Size = new System.Drawing.Size(80, 20);
			this.txtFolder04.TabIndex = 22;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(20, 291);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(19, 13);
			this.label10.TabIndex = 23;
			this.label10.Text = "05";
			// 
			// txtFilename05
			// 
			this.txtFilename05.Location = new System.Drawing.Point(40, 288);
			this.txtFilename05.Name = "txtFilename05";
			this.txtFilename05.Size = new System.Drawing.Size(80, 20);
			this.txtFilename05.TabIndex = 24;
			// 
			// txtFolder05
			// 
			this.txtFolder05.Location = new System.Drawing.Point(124, 288);
			this.txtFolder05.Name = "txtFolder05";
			this.txtFolder05.Size = new System.Drawing.Size(80, 20);
			this.txtFolder05.TabIndex = 25;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(215, 203);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(19, 13);
			this.label11.TabIndex = 26;
			this.label11.Text = "06";
			// 
			// txtFilename06
			// 
			this.txtFilename06.Location = new System.Drawing.Point(235, 200);
			this.txtFilename06.Name = "txtFilename06";
			this.txtFilename06.Size = new System.Drawing.Size(80, 20);
			this.txtFilename06.TabIndex = 27;
			// 
			// txtFolder06
			// 
			this.txtFolder06.Location = new System.Drawing.Point(319, 200);
			this.txtFolder06.Name = "txtFolder06";
			this.txtFolder06.Size = new System.Drawing.Size(80, 20);
			this.txtFolder06.TabIndex = 28;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(215, 225);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(19, 13);
			this.label12.TabIndex = 29;
			this.label12.Text = "07";
			// 
			// txtFilename07
			// 
			this.txtFilename07.Location = new System.Drawing.Point(235, 222);
			this.txtFilename07.Name = "txtFilename07";
			this.txtFilename07.Size = new System.Drawing.Size(80, 20);
			this.txtFilename07.TabIndex = 30;
			// 
			// txtFolder07
			// 
			this.txtFolder07.Location = new System.Drawing.Point(319, 222);
			this.txtFolder07.Name = "txtFolder07";
			this.txtFolder07.Size = new System.Drawing.Size(80, 20);
			this.txtFolder07.TabIndex = 31;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(215, 247);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(19, 13);
			this.label13.TabIndex = 32;
			this.label13.Text = "08";
			// 
			// txtFilename08
			// 
			this.txtFilename08.Location = new System.Drawing.Point(235, 244);
			this.txtFilename08.Name = "txtFilename08";
			this.txtFilename08.Size = new System.Drawing.Size(80, 20);
			this.txtFilename08.TabIndex = 33;
			// 
			// txtFolder08
			// 
			this.txtFolder08.Location = new System.Drawing.Point(319, 244);
			this.txtFolder08.Name = "txtFolder08";
			this.txtFolder08.Size = new System.Drawing.Size(80, 20);
			this.txtFolder08.TabIndex = 34;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(215, 269);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(19, 13);
			this.label14.TabIndex = 35;
			this.label14.Text = "09";
			// 
			// txtFilename09
			// 
			this.txtFilename09.Location = new System.Drawing.Point(235, 266);
			this.txtFilename09.Name = "txtFilename09";
			this.txtFilename09.Size = new System.Drawing.Size(80, 20);
			this.txtFilename09.TabIndex = 36;
			// 
			// txtFolder09
			// 
			this.txtFolder09.Location = new System.Drawing.Point(319, 266);
			this.txtFolder09.Name = "txtFolder09";
			this.txtFolder09.Size = new System.Drawing.Size(80, 20);
			this.txtFolder09.TabIndex = 37;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(215, 291);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(19, 13);
			this.label15.TabIndex = 38;
			this.label15.Text = "10";
			// 
			// txtFilename10
			// 
			this.txtFilename10.Location = new System.Drawing.Point(235, 288);
			this.txtFilename10.Name = "txtFilename10";
			this.txtFilename10.Size = new System.Drawing.Size(80, 20);
			this.txtFilename10.TabIndex = 39;
			// 
			// txtFolder10
			// 
			this.txtFolder10.Location = new System.Drawing.Point(319, 288);
			this.txtFolder10.Name = "txtFolder10";
			this.txtFolder10.Size = new System.Drawing.Size(80, 20);
			this.txtFolder10.TabIndex = 40;
			// 
			// DownloadAdvancedSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtDownloadFolder);
			this.Controls.Add(this.chkAppendTimeStamp);
			this.Controls.Add(this.chkOIOTransform);
			this.Controls.Add(this.grpTransform);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtFilename01);
			this.Controls.Add(this.txtFolder01);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtFilename02);
			this.Controls.Add(this.txtFolder02);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtFilename03);
			this.Controls.Add(this.txtFolder03);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.txtFilename04);
			this.Controls.Add(this.txtFolder04);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.txtFilename05);
			this.Controls.Add(this.txtFolder05);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.txtFilename06);
			this.Controls.Add(this.txtFolder06);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.txtFilename07);
			this.Controls.Add(this.txtFolder07);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtFilename08);
			this.Controls.Add(this.txtFolder08);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.txtFilename09);
			this.Controls.Add(this.txtFolder09);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txtFilename10);
			this.Controls.Add(this.txtFolder10);
			this.Name = "DownloadAdvancedSettings";
			this.Size = new System.Drawing.Size(410, 315);
			this.grpTransform.ResumeLayout(false);
			this.grpTransform.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
