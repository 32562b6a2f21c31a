namespace TORRIVAN
{
	partial class UpdaterForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterForm));
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.labelConnected = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.textBoxVersion = new System.Windows.Forms.TextBox();
			this.labelCheck = new System.Windows.Forms.Label();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.buttonOpenFile = new System.Windows.Forms.Button();
			this.timerCheckVersion = new System.Windows.Forms.Timer(this.components);
			this.labelSelectedFileName = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonUpdateFiles = new System.Windows.Forms.Button();
			this.labelLastUpdate = new System.Windows.Forms.Label();
			this.textBoxLastUpdate = new System.Windows.Forms.TextBox();
			this.labelNewVersion = new System.Windows.Forms.Label();
			this.textBoxNewVersion = new System.Windows.Forms.TextBox();
			this.labelFirmware = new System.Windows.Forms.Label();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.checkBoxExpertSettings = new System.Windows.Forms.CheckBox();
			this.passwort = new System.Windows.Forms.TextBox();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.StripMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.BackColor = System.Drawing.SystemColors.Control;
			this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUpdate.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.buttonUpdate.Location = new System.Drawing.Point(12, 275);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(500, 73);
			this.buttonUpdate.TabIndex = 0;
			this.buttonUpdate.Text = "update ConnectBox";
			this.buttonUpdate.UseVisualStyleBackColor = false;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// labelConnected
			// 
			this.labelConnected.AutoSize = true;
			this.labelConnected.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelConnected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.labelConnected.Location = new System.Drawing.Point(12, 23);
			this.labelConnected.Name = "labelConnected";
			this.labelConnected.Size = new System.Drawing.Size(98, 21);
			this.labelConnected.TabIndex = 22;
			this.labelConnected.Text = "connected";
			// 
			// buttonBack
			// 
			this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBack.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.buttonBack.Location = new System.Drawing.Point(12, 383);
			this.buttonBack.Margin = new System.Windows.Forms.Padding(4);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(499, 29);
			this.buttonBack.TabIndex = 26;
			this.buttonBack.Text = "Back";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// textBoxVersion
			// 
			this.textBoxVersion.BackColor = System.Drawing.SystemColors.MenuBar;
			this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxVersion.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.textBoxVersion.Location = new System.Drawing.Point(147, 247);
			this.textBoxVersion.Margin = new System.Windows.Forms.Padding(2);
			this.textBoxVersion.Name = "textBoxVersion";
			this.textBoxVersion.Size = new System.Drawing.Size(91, 20);
			this.textBoxVersion.TabIndex = 27;
			// 
			// labelCheck
			// 
			this.labelCheck.AutoSize = true;
			this.labelCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.labelCheck.Location = new System.Drawing.Point(211, 245);
			this.labelCheck.Name = "labelCheck";
			this.labelCheck.Size = new System.Drawing.Size(40, 25);
			this.labelCheck.TabIndex = 29;
			this.labelCheck.Text = "✔ ";
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
			this.pictureBoxLogo.Location = new System.Drawing.Point(352, 18);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(160, 89);
			this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxLogo.TabIndex = 91;
			this.pictureBoxLogo.TabStop = false;
			// 
			// buttonOpenFile
			// 
			this.buttonOpenFile.BackColor = System.Drawing.SystemColors.Control;
			this.buttonOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOpenFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.buttonOpenFile.Location = new System.Drawing.Point(168, 52);
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Size = new System.Drawing.Size(179, 29);
			this.buttonOpenFile.TabIndex = 93;
			this.buttonOpenFile.Text = "choose file to upload";
			this.buttonOpenFile.UseVisualStyleBackColor = false;
			this.buttonOpenFile.Visible = false;
			this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
			// 
			// labelSelectedFileName
			// 
			this.labelSelectedFileName.AutoSize = true;
			this.labelSelectedFileName.Location = new System.Drawing.Point(13, 94);
			this.labelSelectedFileName.Name = "labelSelectedFileName";
			this.labelSelectedFileName.Size = new System.Drawing.Size(0, 13);
			this.labelSelectedFileName.TabIndex = 95;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 276);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(500, 73);
			this.progressBar.TabIndex = 97;
			this.progressBar.Visible = false;
			// 
			// buttonUpdateFiles
			// 
			this.buttonUpdateFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUpdateFiles.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonUpdateFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.buttonUpdateFiles.Location = new System.Drawing.Point(12, 126);
			this.buttonUpdateFiles.Margin = new System.Windows.Forms.Padding(4);
			this.buttonUpdateFiles.Name = "buttonUpdateFiles";
			this.buttonUpdateFiles.Size = new System.Drawing.Size(500, 73);
			this.buttonUpdateFiles.TabIndex = 101;
			this.buttonUpdateFiles.Text = "check for updates";
			this.buttonUpdateFiles.UseVisualStyleBackColor = true;
			this.buttonUpdateFiles.Click += new System.EventHandler(this.UpdateFiles_Click);
			// 
			// labelLastUpdate
			// 
			this.labelLastUpdate.AutoSize = true;
			this.labelLastUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelLastUpdate.Font = new System.Drawing.Font("Century Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLastUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.labelLastUpdate.Location = new System.Drawing.Point(13, 203);
			this.labelLastUpdate.Name = "labelLastUpdate";
			this.labelLastUpdate.Size = new System.Drawing.Size(65, 16);
			this.labelLastUpdate.TabIndex = 105;
			this.labelLastUpdate.Text = "last check:";
			this.labelLastUpdate.Visible = false;
			// 
			// textBoxLastUpdate
			// 
			this.textBoxLastUpdate.BackColor = System.Drawing.SystemColors.MenuBar;
			this.textBoxLastUpdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxLastUpdate.Font = new System.Drawing.Font("Century Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxLastUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.textBoxLastUpdate.Location = new System.Drawing.Point(124, 203);
			this.textBoxLastUpdate.Name = "textBoxLastUpdate";
			this.textBoxLastUpdate.Size = new System.Drawing.Size(117, 14);
			this.textBoxLastUpdate.TabIndex = 104;
			this.textBoxLastUpdate.Visible = false;
			// 
			// labelNewVersion
			// 
			this.labelNewVersion.AutoSize = true;
			this.labelNewVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelNewVersion.Font = new System.Drawing.Font("Century Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNewVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.labelNewVersion.Location = new System.Drawing.Point(13, 352);
			this.labelNewVersion.Name = "labelNewVersion";
			this.labelNewVersion.Size = new System.Drawing.Size(76, 16);
			this.labelNewVersion.TabIndex = 107;
			this.labelNewVersion.Text = "new version:";
			this.labelNewVersion.Visible = false;
			// 
			// textBoxNewVersion
			// 
			this.textBoxNewVersion.BackColor = System.Drawing.SystemColors.MenuBar;
			this.textBoxNewVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxNewVersion.Font = new System.Drawing.Font("Century Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxNewVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.textBoxNewVersion.Location = new System.Drawing.Point(96, 354);
			this.textBoxNewVersion.Name = "textBoxNewVersion";
			this.textBoxNewVersion.Size = new System.Drawing.Size(142, 14);
			this.textBoxNewVersion.TabIndex = 106;
			this.textBoxNewVersion.Visible = false;
			// 
			// labelFirmware
			// 
			this.labelFirmware.AutoSize = true;
			this.labelFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.labelFirmware.Font = new System.Drawing.Font("Century Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFirmware.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.labelFirmware.Location = new System.Drawing.Point(12, 247);
			this.labelFirmware.Name = "labelFirmware";
			this.labelFirmware.Size = new System.Drawing.Size(123, 20);
			this.labelFirmware.TabIndex = 28;
			this.labelFirmware.Text = "current version:";
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.BackColor = System.Drawing.SystemColors.MenuBar;
			this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxStatus.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.textBoxStatus.Location = new System.Drawing.Point(147, 250);
			this.textBoxStatus.Margin = new System.Windows.Forms.Padding(2);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.Size = new System.Drawing.Size(71, 20);
			this.textBoxStatus.TabIndex = 108;
			// 
			// checkBoxExpertSettings
			// 
			this.checkBoxExpertSettings.AutoSize = true;
			this.checkBoxExpertSettings.Location = new System.Drawing.Point(12, 59);
			this.checkBoxExpertSettings.Name = "checkBoxExpertSettings";
			this.checkBoxExpertSettings.Size = new System.Drawing.Size(113, 17);
			this.checkBoxExpertSettings.TabIndex = 121;
			this.checkBoxExpertSettings.Text = "advanced settings";
			this.checkBoxExpertSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxExpertSettings.UseVisualStyleBackColor = true;
			this.checkBoxExpertSettings.CheckedChanged += new System.EventHandler(this.checkBoxExpertSettings_CheckedChanged);
			// 
			// passwort
			// 
			this.passwort.BackColor = System.Drawing.SystemColors.HighlightText;
			this.passwort.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.passwort.Location = new System.Drawing.Point(12, 80);
			this.passwort.Margin = new System.Windows.Forms.Padding(2);
			this.passwort.Multiline = true;
			this.passwort.Name = "passwort";
			this.passwort.Size = new System.Drawing.Size(125, 19);
			this.passwort.TabIndex = 122;
			this.passwort.Visible = false;
			this.passwort.Click += new System.EventHandler(this.passwort_Click);
			this.passwort.TextChanged += new System.EventHandler(this.passwort_TextChanged);
			// 
			// menuStrip
			// 
			this.menuStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuAbout});
			this.menuStrip.Location = new System.Drawing.Point(0, 420);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(528, 24);
			this.menuStrip.TabIndex = 123;
			// 
			// StripMenuAbout
			// 
			this.StripMenuAbout.Name = "StripMenuAbout";
			this.StripMenuAbout.Size = new System.Drawing.Size(52, 20);
			this.StripMenuAbout.Text = "About";
			this.StripMenuAbout.Click += new System.EventHandler(this.StripMenuAbout_Click);
			// 
			// UpdaterForm
			// 
			this.AccessibleName = "TORRIVAN";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(528, 444);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.passwort);
			this.Controls.Add(this.checkBoxExpertSettings);
			this.Controls.Add(this.textBoxStatus);
			this.Controls.Add(this.labelNewVersion);
			this.Controls.Add(this.textBoxNewVersion);
			this.Controls.Add(this.labelLastUpdate);
			this.Controls.Add(this.textBoxLastUpdate);
			this.Controls.Add(this.buttonUpdateFiles);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelSelectedFileName);
			this.Controls.Add(this.buttonOpenFile);
			this.Controls.Add(this.pictureBoxLogo);
			this.Controls.Add(this.labelCheck);
			this.Controls.Add(this.labelFirmware);
			this.Controls.Add(this.textBoxVersion);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.labelConnected);
			this.Controls.Add(this.buttonUpdate);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(120)))), ((int)(((byte)(138)))));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(544, 483);
			this.Name = "UpdaterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TORRIVAN Device Manager 3.2";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfiguratorForm_FormClosed);
			this.Load += new System.EventHandler(this.TORRIVAN_updater_all__Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label labelConnected;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.TextBox textBoxVersion;
		private System.Windows.Forms.Label labelCheck;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.Button buttonOpenFile;
		private System.Windows.Forms.Timer timerCheckVersion;
		private System.Windows.Forms.Label labelSelectedFileName;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonUpdateFiles;
		private System.Windows.Forms.Label labelLastUpdate;
		private System.Windows.Forms.TextBox textBoxLastUpdate;
		private System.Windows.Forms.Label labelNewVersion;
		private System.Windows.Forms.TextBox textBoxNewVersion;
		private System.Windows.Forms.Label labelFirmware;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.CheckBox checkBoxExpertSettings;
		private System.Windows.Forms.TextBox passwort;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem StripMenuAbout;
	}
}
