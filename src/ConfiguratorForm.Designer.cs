namespace TORRIVAN
{
    partial class ConfiguratorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguratorForm));
            this.buttonSend = new System.Windows.Forms.Button();
            this.comboBoxAlarmLevel = new System.Windows.Forms.ComboBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.labelAlarmLevel = new System.Windows.Forms.Label();
            this.labelStatusLed = new System.Windows.Forms.Label();
            this.labelFlashFrequency = new System.Windows.Forms.Label();
            this.comboBoxStatusLed = new System.Windows.Forms.ComboBox();
            this.comboBoxFlashFrequency = new System.Windows.Forms.ComboBox();
            this.buttonFactoryReset = new System.Windows.Forms.Button();
            this.buttonDemo = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.comboBoxFlashDurationStrobe = new System.Windows.Forms.ComboBox();
            this.labelStrobeFlashDuration = new System.Windows.Forms.Label();
            this.buttonHaubenblitzer = new System.Windows.Forms.Button();
            this.buttonStrobeHaubenblitzer = new System.Windows.Forms.Button();
            this.buttonStrobe = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.comboBoxStrobePosition = new System.Windows.Forms.ComboBox();
            this.labelStrobePosition = new System.Windows.Forms.Label();
            this.comboBoxFlarmErrorBehaviour = new System.Windows.Forms.ComboBox();
            this.labelFlarmErrorBehaviour = new System.Windows.Forms.Label();
            this.labelConnected = new System.Windows.Forms.Label();
            this.label_help = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSend.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonSend.Location = new System.Drawing.Point(483, 408);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(168, 36);
            this.buttonSend.TabIndex = 5;
            this.buttonSend.Text = "Send configuration";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // comboBoxAlarmLevel
            // 
            this.comboBoxAlarmLevel.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxAlarmLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxAlarmLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmLevel.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxAlarmLevel.FormattingEnabled = true;
            this.comboBoxAlarmLevel.Location = new System.Drawing.Point(28, 208);
            this.comboBoxAlarmLevel.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxAlarmLevel.Name = "comboBoxAlarmLevel";
            this.comboBoxAlarmLevel.Size = new System.Drawing.Size(166, 38);
            this.comboBoxAlarmLevel.TabIndex = 11;
            this.comboBoxAlarmLevel.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // buttonBack
            // 
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonBack.Location = new System.Drawing.Point(660, 408);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(5);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(170, 36);
            this.buttonBack.TabIndex = 12;
            this.buttonBack.Text = "Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // labelAlarmLevel
            // 
            this.labelAlarmLevel.AutoSize = true;
            this.labelAlarmLevel.BackColor = System.Drawing.Color.Transparent;
            this.labelAlarmLevel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelAlarmLevel.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAlarmLevel.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelAlarmLevel.Location = new System.Drawing.Point(55, 182);
            this.labelAlarmLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAlarmLevel.Name = "labelAlarmLevel";
            this.labelAlarmLevel.Size = new System.Drawing.Size(142, 30);
            this.labelAlarmLevel.TabIndex = 16;
            this.labelAlarmLevel.Text = "Alarmlevel";
            // 
            // labelStatusLed
            // 
            this.labelStatusLed.AutoSize = true;
            this.labelStatusLed.BackColor = System.Drawing.Color.Transparent;
            this.labelStatusLed.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelStatusLed.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatusLed.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelStatusLed.Location = new System.Drawing.Point(236, 182);
            this.labelStatusLed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStatusLed.Name = "labelStatusLed";
            this.labelStatusLed.Size = new System.Drawing.Size(131, 30);
            this.labelStatusLed.TabIndex = 17;
            this.labelStatusLed.Text = "Status LED";
            // 
            // labelFlashFrequency
            // 
            this.labelFlashFrequency.AutoSize = true;
            this.labelFlashFrequency.BackColor = System.Drawing.Color.Transparent;
            this.labelFlashFrequency.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelFlashFrequency.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlashFrequency.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelFlashFrequency.Location = new System.Drawing.Point(404, 161);
            this.labelFlashFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFlashFrequency.Name = "labelFlashFrequency";
            this.labelFlashFrequency.Size = new System.Drawing.Size(201, 90);
            this.labelFlashFrequency.TabIndex = 18;
            this.labelFlashFrequency.Text = "Flash frequency\r\nCanopy Flasher\r\n(Haubenblitzer)";
            // 
            // comboBoxStatusLed
            // 
            this.comboBoxStatusLed.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxStatusLed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatusLed.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxStatusLed.FormattingEnabled = true;
            this.comboBoxStatusLed.Location = new System.Drawing.Point(205, 208);
            this.comboBoxStatusLed.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxStatusLed.Name = "comboBoxStatusLed";
            this.comboBoxStatusLed.Size = new System.Drawing.Size(166, 38);
            this.comboBoxStatusLed.TabIndex = 19;
            // 
            // comboBoxFlashFrequency
            // 
            this.comboBoxFlashFrequency.CausesValidation = false;
            this.comboBoxFlashFrequency.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxFlashFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlashFrequency.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxFlashFrequency.FormattingEnabled = true;
            this.comboBoxFlashFrequency.Location = new System.Drawing.Point(382, 208);
            this.comboBoxFlashFrequency.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFlashFrequency.Name = "comboBoxFlashFrequency";
            this.comboBoxFlashFrequency.Size = new System.Drawing.Size(166, 38);
            this.comboBoxFlashFrequency.TabIndex = 20;
            // 
            // buttonFactoryReset
            // 
            this.buttonFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFactoryReset.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonFactoryReset.Location = new System.Drawing.Point(571, 41);
            this.buttonFactoryReset.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFactoryReset.Name = "buttonFactoryReset";
            this.buttonFactoryReset.Size = new System.Drawing.Size(168, 31);
            this.buttonFactoryReset.TabIndex = 22;
            this.buttonFactoryReset.Text = "Factory reset";
            this.buttonFactoryReset.UseVisualStyleBackColor = true;
            this.buttonFactoryReset.Click += new System.EventHandler(this.buttonFactoryReset_Click);
            // 
            // buttonDemo
            // 
            this.buttonDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDemo.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonDemo.Location = new System.Drawing.Point(571, 79);
            this.buttonDemo.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDemo.Name = "buttonDemo";
            this.buttonDemo.Size = new System.Drawing.Size(168, 31);
            this.buttonDemo.TabIndex = 25;
            this.buttonDemo.Text = "Test-flash (15 sec)";
            this.buttonDemo.UseVisualStyleBackColor = true;
            this.buttonDemo.Click += new System.EventHandler(this.buttonDemo_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(43, 367);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(166, 77);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 28;
            this.pictureBoxLogo.TabStop = false;
            // 
            // comboBoxFlashDurationStrobe
            // 
            this.comboBoxFlashDurationStrobe.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFlashDurationStrobe.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxFlashDurationStrobe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlashDurationStrobe.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxFlashDurationStrobe.FormattingEnabled = true;
            this.comboBoxFlashDurationStrobe.Location = new System.Drawing.Point(734, 208);
            this.comboBoxFlashDurationStrobe.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFlashDurationStrobe.Name = "comboBoxFlashDurationStrobe";
            this.comboBoxFlashDurationStrobe.Size = new System.Drawing.Size(166, 38);
            this.comboBoxFlashDurationStrobe.TabIndex = 29;
            // 
            // labelStrobeFlashDuration
            // 
            this.labelStrobeFlashDuration.AutoSize = true;
            this.labelStrobeFlashDuration.BackColor = System.Drawing.Color.Transparent;
            this.labelStrobeFlashDuration.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelStrobeFlashDuration.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStrobeFlashDuration.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelStrobeFlashDuration.Location = new System.Drawing.Point(751, 161);
            this.labelStrobeFlashDuration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStrobeFlashDuration.Name = "labelStrobeFlashDuration";
            this.labelStrobeFlashDuration.Size = new System.Drawing.Size(199, 60);
            this.labelStrobeFlashDuration.TabIndex = 30;
            this.labelStrobeFlashDuration.Text = "Flash duration   \r\n       Strobe";
            this.labelStrobeFlashDuration.Click += new System.EventHandler(this.label6_Click);
            // 
            // buttonHaubenblitzer
            // 
            this.buttonHaubenblitzer.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHaubenblitzer.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonHaubenblitzer.Location = new System.Drawing.Point(16, 14);
            this.buttonHaubenblitzer.Name = "buttonHaubenblitzer";
            this.buttonHaubenblitzer.Size = new System.Drawing.Size(1060, 105);
            this.buttonHaubenblitzer.TabIndex = 31;
            this.buttonHaubenblitzer.Text = "Canopy flash (Haubenblitzer) ";
            this.buttonHaubenblitzer.UseVisualStyleBackColor = true;
            this.buttonHaubenblitzer.Click += new System.EventHandler(this.button7_Click);
            // 
            // buttonStrobeHaubenblitzer
            // 
            this.buttonStrobeHaubenblitzer.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonStrobeHaubenblitzer.Location = new System.Drawing.Point(16, 254);
            this.buttonStrobeHaubenblitzer.Name = "buttonStrobeHaubenblitzer";
            this.buttonStrobeHaubenblitzer.Size = new System.Drawing.Size(1060, 105);
            this.buttonStrobeHaubenblitzer.TabIndex = 32;
            this.buttonStrobeHaubenblitzer.Text = "Canopy flash (Haubenblitzer) and strobe";
            this.buttonStrobeHaubenblitzer.UseVisualStyleBackColor = true;
            this.buttonStrobeHaubenblitzer.Click += new System.EventHandler(this.button8_Click);
            // 
            // buttonStrobe
            // 
            this.buttonStrobe.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonStrobe.Location = new System.Drawing.Point(16, 133);
            this.buttonStrobe.Name = "buttonStrobe";
            this.buttonStrobe.Size = new System.Drawing.Size(1060, 105);
            this.buttonStrobe.TabIndex = 33;
            this.buttonStrobe.Text = "Strobe";
            this.buttonStrobe.UseVisualStyleBackColor = true;
            this.buttonStrobe.Click += new System.EventHandler(this.button9_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Enabled = false;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.buttonHelp.Location = new System.Drawing.Point(305, 408);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(5);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(168, 36);
            this.buttonHelp.TabIndex = 34;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.button10_Click);
            // 
            // comboBoxStrobePosition
            // 
            this.comboBoxStrobePosition.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxStrobePosition.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxStrobePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStrobePosition.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxStrobePosition.FormattingEnabled = true;
            this.comboBoxStrobePosition.Location = new System.Drawing.Point(910, 208);
            this.comboBoxStrobePosition.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxStrobePosition.Name = "comboBoxStrobePosition";
            this.comboBoxStrobePosition.Size = new System.Drawing.Size(166, 38);
            this.comboBoxStrobePosition.TabIndex = 35;
            // 
            // labelStrobePosition
            // 
            this.labelStrobePosition.AutoSize = true;
            this.labelStrobePosition.BackColor = System.Drawing.Color.Transparent;
            this.labelStrobePosition.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelStrobePosition.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStrobePosition.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelStrobePosition.Location = new System.Drawing.Point(935, 182);
            this.labelStrobePosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStrobePosition.Name = "labelStrobePosition";
            this.labelStrobePosition.Size = new System.Drawing.Size(186, 30);
            this.labelStrobePosition.TabIndex = 36;
            this.labelStrobePosition.Text = "Strobe Position";
            this.labelStrobePosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxFlarmErrorBehaviour
            // 
            this.comboBoxFlarmErrorBehaviour.CausesValidation = false;
            this.comboBoxFlarmErrorBehaviour.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboBoxFlarmErrorBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlarmErrorBehaviour.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.comboBoxFlarmErrorBehaviour.FormattingEnabled = true;
            this.comboBoxFlarmErrorBehaviour.Location = new System.Drawing.Point(558, 208);
            this.comboBoxFlarmErrorBehaviour.Margin = new System.Windows.Forms.Padding(5);
            this.comboBoxFlarmErrorBehaviour.Name = "comboBoxFlarmErrorBehaviour";
            this.comboBoxFlarmErrorBehaviour.Size = new System.Drawing.Size(166, 38);
            this.comboBoxFlarmErrorBehaviour.TabIndex = 39;
            // 
            // labelFlarmErrorBehaviour
            // 
            this.labelFlarmErrorBehaviour.AutoSize = true;
            this.labelFlarmErrorBehaviour.BackColor = System.Drawing.Color.Transparent;
            this.labelFlarmErrorBehaviour.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labelFlarmErrorBehaviour.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlarmErrorBehaviour.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.labelFlarmErrorBehaviour.Location = new System.Drawing.Point(589, 161);
            this.labelFlarmErrorBehaviour.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFlarmErrorBehaviour.Name = "labelFlarmErrorBehaviour";
            this.labelFlarmErrorBehaviour.Size = new System.Drawing.Size(172, 60);
            this.labelFlarmErrorBehaviour.TabIndex = 40;
            this.labelFlarmErrorBehaviour.Text = "FLARM failure\r\n     Mode";
            // 
            // labelConnected
            // 
            this.labelConnected.AutoSize = true;
            this.labelConnected.BackColor = System.Drawing.Color.Transparent;
            this.labelConnected.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnected.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.labelConnected.Location = new System.Drawing.Point(55, 51);
            this.labelConnected.Name = "labelConnected";
            this.labelConnected.Size = new System.Drawing.Size(147, 30);
            this.labelConnected.TabIndex = 42;
            this.labelConnected.Text = "connected";
            // 
            // label_help
            // 
            this.label_help.AutoSize = true;
            this.label_help.BackColor = System.Drawing.Color.Transparent;
            this.label_help.ForeColor = System.Drawing.Color.FromArgb(62, 120, 138);
            this.label_help.Image = ((System.Drawing.Image)(resources.GetObject("label_help.Image")));
            this.label_help.Location = new System.Drawing.Point(554, 161);
            this.label_help.Name = "label_help";
            this.label_help.Size = new System.Drawing.Size(43, 30);
            this.label_help.TabIndex = 43;
            this.label_help.Text = "ℹ\uFE0F";
            this.label_help.Click += new System.EventHandler(this.label_help_Click);
            // 
            // ConfiguratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1100, 497);
            this.Controls.Add(this.buttonStrobe);
            this.Controls.Add(this.buttonStrobeHaubenblitzer);
            this.Controls.Add(this.buttonHaubenblitzer);
            this.Controls.Add(this.label_help);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelStrobeFlashDuration);
            this.Controls.Add(this.comboBoxFlashDurationStrobe);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonDemo);
            this.Controls.Add(this.comboBoxFlashFrequency);
            this.Controls.Add(this.comboBoxStatusLed);
            this.Controls.Add(this.labelFlashFrequency);
            this.Controls.Add(this.labelStatusLed);
            this.Controls.Add(this.labelAlarmLevel);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.comboBoxAlarmLevel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelStrobePosition);
            this.Controls.Add(this.comboBoxStrobePosition);
            this.Controls.Add(this.labelFlarmErrorBehaviour);
            this.Controls.Add(this.comboBoxFlarmErrorBehaviour);
            this.Controls.Add(this.labelConnected);
            this.Controls.Add(this.buttonFactoryReset);
            this.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1116, 536);
            this.Name = "ConfiguratorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORRIVAN Configurator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfiguratorForm_FormClosed);
            this.Load += new System.EventHandler(this.Configurator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ComboBox comboBoxAlarmLevel;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Label labelAlarmLevel;
        private System.Windows.Forms.Label labelStatusLed;
        private System.Windows.Forms.Label labelFlashFrequency;
        private System.Windows.Forms.ComboBox comboBoxStatusLed;
        private System.Windows.Forms.ComboBox comboBoxFlashFrequency;
        private System.Windows.Forms.Button buttonFactoryReset;
        private System.Windows.Forms.Button buttonDemo;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ComboBox comboBoxFlashDurationStrobe;
        private System.Windows.Forms.Label labelStrobeFlashDuration;
        private System.Windows.Forms.Button buttonHaubenblitzer;
        private System.Windows.Forms.Button buttonStrobeHaubenblitzer;
        private System.Windows.Forms.Button buttonStrobe;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ComboBox comboBoxStrobePosition;
        private System.Windows.Forms.Label labelStrobePosition;
        private System.Windows.Forms.ComboBox comboBoxFlarmErrorBehaviour;
        private System.Windows.Forms.Label labelFlarmErrorBehaviour;
        private System.Windows.Forms.Label labelConnected;
        private System.Windows.Forms.Label label_help;
    }
}
