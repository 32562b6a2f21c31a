using System;

namespace TORRIVAN
{
    partial class MainForm
    {
        private ComConnectionManager comManager;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelComPort;

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox checkBoxExpertSettings;
        private System.Windows.Forms.Label labelSelectedFileName;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label labelConnected;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ComboBox comboBoxSelectPort;
        private System.Windows.Forms.Button buttonOpenConfigurator;
        private System.Windows.Forms.Button buttonOpenUpdater;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.CheckBox checkBoxRecoveryMode;

        private readonly UpdateFilesManager filesManager = new UpdateFilesManager();

        public MainForm()
        {
            //das hier hilft um die verwendete dll von der Hex Datei zu verwenden
            //https://social.msdn.microsoft.com/Forums/vstudio/en-US/e4811eff-4412-4f91-8530-e5386be0e588/missing-files-when-referencing-visual-studio-2012s-solution-explorer?forum=winforms
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => {
                string resourceName = new System.Reflection.AssemblyName(args.Name).Name + ".dll";
                string resource = System.Array.Find(this.GetType().Assembly.GetManifestResourceNames(), element => element.EndsWith(resourceName));
                if (resource == null)
                {
                    return null;
                }

                using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
                {
                    Byte[] assemblyData = new Byte[stream.Length];
                    stream.Read(assemblyData, 0, assemblyData.Length);
                    return System.Reflection.Assembly.Load(assemblyData);
                }
            };

            comManager = new ComConnectionManager();

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            labelComPort = new System.Windows.Forms.Label();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            checkBoxExpertSettings = new System.Windows.Forms.CheckBox();
            labelSelectedFileName = new System.Windows.Forms.Label();
            pictureBoxLogo = new System.Windows.Forms.PictureBox();
            labelFirmware = new System.Windows.Forms.Label();
            buttonExit = new System.Windows.Forms.Button();
            labelConnected = new System.Windows.Forms.Label();
            buttonConnect = new System.Windows.Forms.Button();
            comboBoxSelectPort = new System.Windows.Forms.ComboBox();
            buttonOpenConfigurator = new System.Windows.Forms.Button();
            buttonOpenUpdater = new System.Windows.Forms.Button();
            progressBar = new System.Windows.Forms.ProgressBar();
            labelStatus = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            password = new System.Windows.Forms.TextBox();
            checkBoxRecoveryMode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            this.SuspendLayout();

            labelComPort.AutoSize = true;
            labelComPort.BackColor = System.Drawing.Color.Transparent;
            labelComPort.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelComPort.ForeColor = System.Drawing.Color.White;
            labelComPort.Location = new System.Drawing.Point(138, 69);
            labelComPort.Name = "labelComPort";
            labelComPort.Size = new System.Drawing.Size(92, 21);
            labelComPort.TabIndex = 117;
            labelComPort.Text = "COM-Port:";
            labelComPort.Visible = false;

            checkBoxExpertSettings.AutoSize = true;
            checkBoxExpertSettings.BackColor = System.Drawing.Color.Transparent;
            checkBoxExpertSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxExpertSettings.ForeColor = System.Drawing.Color.Transparent;
            checkBoxExpertSettings.Location = new System.Drawing.Point(8, 70);
            checkBoxExpertSettings.Name = "checkBoxExpertSettings";
            checkBoxExpertSettings.Size = new System.Drawing.Size(138, 20);
            checkBoxExpertSettings.TabIndex = 120;
            checkBoxExpertSettings.Text = "Advanced settings";
            checkBoxExpertSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxExpertSettings.UseVisualStyleBackColor = false;
            checkBoxExpertSettings.CheckedChanged += new System.EventHandler(this.checkBoxExpertSettings_CheckedChanged);

            labelSelectedFileName.AutoSize = true;
            labelSelectedFileName.Location = new System.Drawing.Point(388, 291);
            labelSelectedFileName.Name = "labelSelectedFileName";
            labelSelectedFileName.Size = new System.Drawing.Size(0, 13);
            labelSelectedFileName.TabIndex = 119;

            pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pictureBoxLogo.Image = (System.Drawing.Image)resources.GetObject("pictureBoxLogo.Image");
            pictureBoxLogo.Location = new System.Drawing.Point(535, 9);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new System.Drawing.Size(160, 89);
            pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxLogo.TabIndex = 116;
            pictureBoxLogo.TabStop = false;

            labelFirmware.AutoSize = true;
            labelFirmware.BackColor = System.Drawing.Color.Transparent;
            labelFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            labelFirmware.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelFirmware.ForeColor = System.Drawing.Color.White;
            labelFirmware.Location = new System.Drawing.Point(12, 100);
            labelFirmware.Name = "labelFirmware";
            labelFirmware.Size = new System.Drawing.Size(129, 21);
            labelFirmware.TabIndex = 114;
            labelFirmware.Text = "current version:";
            labelFirmware.Visible = false;


            buttonExit.BackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonExit.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonExit.ForeColor = System.Drawing.Color.White;
            buttonExit.Location = new System.Drawing.Point(10, 401);
            buttonExit.Margin = new System.Windows.Forms.Padding(4);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new System.Drawing.Size(683, 48);
            buttonExit.TabIndex = 112;
            buttonExit.Text = "Exit";
            buttonExit.UseVisualStyleBackColor = false;
            buttonExit.Click += new System.EventHandler(this.buttonExit_Click);

            labelConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            labelConnected.AutoSize = true;
            labelConnected.BackColor = System.Drawing.Color.Transparent;
            labelConnected.Font = new System.Drawing.Font("Century Gothic", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelConnected.ForeColor = System.Drawing.Color.Lime;
            labelConnected.Location = new System.Drawing.Point(247, 169);
            labelConnected.Name = "labelConnected";
            labelConnected.Size = new System.Drawing.Size(231, 45);
            labelConnected.TabIndex = 111;
            labelConnected.Text = "connected";

            buttonConnect.BackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonConnect.Font = new System.Drawing.Font("Century Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonConnect.ForeColor = System.Drawing.Color.Black;
            buttonConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonConnect.Location = new System.Drawing.Point(10, 133);
            buttonConnect.Margin = new System.Windows.Forms.Padding(4);
            buttonConnect.Name = "buttonConnect";
            buttonConnect.Size = new System.Drawing.Size(683, 123);
            buttonConnect.TabIndex = 110;
            buttonConnect.Text = "Connect to device ";
            buttonConnect.UseVisualStyleBackColor = false;
            buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);


            comboBoxSelectPort.BackColor = System.Drawing.SystemColors.InactiveBorder;
            comboBoxSelectPort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            comboBoxSelectPort.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBoxSelectPort.FormattingEnabled = true;
            comboBoxSelectPort.Location = new System.Drawing.Point(231, 68);
            comboBoxSelectPort.Name = "comboBoxSelectPort";
            comboBoxSelectPort.Size = new System.Drawing.Size(122, 24);
            comboBoxSelectPort.TabIndex = 109;
            comboBoxSelectPort.Visible = false;
            comboBoxSelectPort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxSelectPort_MouseClick);

            buttonOpenConfigurator.BackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonOpenConfigurator.Enabled = false;
            buttonOpenConfigurator.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonOpenConfigurator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonOpenConfigurator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOpenConfigurator.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonOpenConfigurator.ForeColor = System.Drawing.Color.Black;
            buttonOpenConfigurator.Location = new System.Drawing.Point(10, 267);
            buttonOpenConfigurator.Margin = new System.Windows.Forms.Padding(4);
            buttonOpenConfigurator.Name = "buttonOpenConfigurator";
            buttonOpenConfigurator.Size = new System.Drawing.Size(336, 123);
            buttonOpenConfigurator.TabIndex = 123;
            buttonOpenConfigurator.Text = "Configurator";
            buttonOpenConfigurator.UseVisualStyleBackColor = false;
            buttonOpenConfigurator.Click += new System.EventHandler(this.buttonOpenConfigurator_Click);


            buttonOpenUpdater.BackColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonOpenUpdater.Enabled = false;
            buttonOpenUpdater.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            buttonOpenUpdater.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonOpenUpdater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOpenUpdater.Font = new System.Drawing.Font("Century Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonOpenUpdater.ForeColor = System.Drawing.Color.Black;
            buttonOpenUpdater.Location = new System.Drawing.Point(354, 267);
            buttonOpenUpdater.Margin = new System.Windows.Forms.Padding(4);
            buttonOpenUpdater.Name = "buttonOpenUpdater";
            buttonOpenUpdater.Size = new System.Drawing.Size(339, 123);
            buttonOpenUpdater.TabIndex = 124;
            buttonOpenUpdater.Text = "Update";
            buttonOpenUpdater.UseVisualStyleBackColor = false;
            buttonOpenUpdater.Click += new System.EventHandler(this.buttonOpenUpdater_Click);


            progressBar.BackColor = System.Drawing.Color.White;
            progressBar.Location = new System.Drawing.Point(10, 133);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(683, 123);
            progressBar.TabIndex = 125;
            progressBar.Visible = false;
            progressBar.Click += new System.EventHandler(this.progressBar_Click);

            labelStatus.AutoSize = true;
            labelStatus.BackColor = System.Drawing.Color.Transparent;
            labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelStatus.ForeColor = System.Drawing.Color.White;
            labelStatus.Location = new System.Drawing.Point(81, 101);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(0, 20);
            labelStatus.TabIndex = 127;

            labelVersion.AutoSize = true;
            labelVersion.BackColor = System.Drawing.Color.Transparent;
            labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelVersion.ForeColor = System.Drawing.Color.White;
            labelVersion.Location = new System.Drawing.Point(148, 101);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(0, 20);
            labelVersion.TabIndex = 128;

            password.BackColor = System.Drawing.SystemColors.HighlightText;
            password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            password.Location = new System.Drawing.Point(378, 99);
            password.Margin = new System.Windows.Forms.Padding(2);
            password.Multiline = true;
            password.Name = "password";
            password.Size = new System.Drawing.Size(125, 19);
            password.TabIndex = 130;
            password.Visible = false;
            password.Click += new System.EventHandler(this.password_Click);
            password.TextChanged += new System.EventHandler(this.password_TextChanged);

            checkBoxRecoveryMode.AutoSize = true;
            checkBoxRecoveryMode.BackColor = System.Drawing.Color.Transparent;
            checkBoxRecoveryMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            checkBoxRecoveryMode.ForeColor = System.Drawing.Color.Transparent;
            checkBoxRecoveryMode.Location = new System.Drawing.Point(378, 70);
            checkBoxRecoveryMode.Name = "checkBoxRecoveryMode";
            checkBoxRecoveryMode.Size = new System.Drawing.Size(118, 20);
            checkBoxRecoveryMode.TabIndex = 129;
            checkBoxRecoveryMode.Text = "revocery mode";
            checkBoxRecoveryMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxRecoveryMode.UseVisualStyleBackColor = false;
            checkBoxRecoveryMode.Visible = false;
            checkBoxRecoveryMode.CheckedChanged += new System.EventHandler(this.checkBoxRecoveryMode_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BackgroundImage = (System.Drawing.Image)(resources.GetObject("$this.BackgroundImage"));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(705, 456);
            this.Controls.Add(this.password);
            this.Controls.Add(this.checkBoxRecoveryMode);
            this.Controls.Add(this.labelConnected);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonOpenUpdater);
            this.Controls.Add(this.labelComPort);
            this.Controls.Add(this.checkBoxExpertSettings);
            this.Controls.Add(this.labelSelectedFileName);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.labelFirmware);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.comboBoxSelectPort);
            this.Controls.Add(this.buttonOpenConfigurator);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonConnect);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(721, 486);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 16);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORRIVAN Device Manager 3.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
