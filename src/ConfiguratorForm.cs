/*
 * Configuration window for a connected box: six drop-downs are filled from enum value lists,
 * refreshed from settings pushed by the shared ComComnectionManager, and their selected indices
 * are written back as one comma-separated "f" command. The constructor builds the connection
 * handler and the lists, Configurator_Load subscribes both handlers and applies the current
 * settings, and returnToMainForm unsubscribes them before handing control back to the parent form.
 * Three large buttons pick a view; each view hides those buttons and some of the fields.
 */
using TORRIVAN.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TORRIVAN
{
    public partial class ConfiguratorForm : Form
    {

        /// <summary>
        /// Shared serial link; every command goes through its Write, and an
        /// InvalidOperationException from it is reported as no device.
        /// </summary>
        private ComConnectionManager comManager;
        private MainForm parentForm;
        /// <summary>
        /// Kept in a field so the same delegate instance can be removed again in returnToMainForm.
        /// </summary>
        private EventHandler<bool> isConnectedHandler;
        private EventHandler<ConnectBoxSettings> connectBoxSettingsChangeHandler;

        public ConfiguratorForm(MainForm parentForm, ComConnectionManager comManager)
        {
            this.comManager = comManager;
            this.parentForm = parentForm;

            // Invoke marshals onto the UI thread, so the connection event can be raised from
            // another thread.
            isConnectedHandler = delegate (object obj, bool isConnected)
            {
                labelConnected.Invoke((MethodInvoker)(() => { labelConnected.Visible = isConnected; }));
            };

            InitializeComponent();
            // Lists are bound before any settings arrive, so each SelectedIndex set later indexes
            // into these lists.
            comboBoxAlarmLevel.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.AlarmLevel>();
            comboBoxStatusLed.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.StatusLed>();
            comboBoxFlashFrequency.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.FlashFrequency>();
            comboBoxFlarmErrorBehaviour.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.FlarmErrorBehaviour>();
            comboBoxFlashDurationStrobe.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.FlashDurationStrobe>();
            comboBoxStrobePosition.DataSource = ConnectBoxSettings.getValuesWithoutInit<ConnectBoxSettings.StrobePosition>();
            this.buttonHelp.Enabled = true;

        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Field order is alarm, status LED, frequency, a fixed "0", duration, position,
                // failure mode. For indices 2, 0, 1, 2, 1, 0 this gives "f2,0,1,0,2,1,0\n". An
                // empty combo contributes "-1".
                string stringtosent = "f" + comboBoxAlarmLevel.SelectedIndex.ToString() + "," + comboBoxStatusLed.SelectedIndex.ToString() +
                    "," + comboBoxFlashFrequency.SelectedIndex.ToString() + "," + "0" + "," + comboBoxFlashDurationStrobe.SelectedIndex.ToString() +
                    "," + comboBoxStrobePosition.SelectedIndex.ToString() + "," + comboBoxFlarmErrorBehaviour.SelectedIndex.ToString() +
                    "\n";
                this.comManager.Write(stringtosent);
                MessageBox.Show("Configurating succesful, please restart connectBOX. ");
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("No device found. ");

            }

        }

        /// <summary>
        /// Bound to the alarm-level combo in the designer.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UseWaitCursor = false;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
            this.returnToMainForm();
        }


        private void ConfiguratorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            returnToMainForm();
        }

        /// <summary>
        /// Removes both subscriptions before returning, so the manager no longer calls into this
        /// form's controls.
        /// </summary>
        private void returnToMainForm()
        {
            comManager.RemoveIsConnectedHandler(isConnectedHandler);
            comManager.RemoveConnectBoxSettingsHandler(connectBoxSettingsChangeHandler);
            this.parentForm.returnToMainForm();
        }

        private void buttonFactoryReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Same "f" layout as buttonSend_Click, presetting indices 1, 0, 1, 0, 2, 1, 1; the
                // "a" line follows it.
                string stringValue = "f1,0,1,0,2,1,1\n";
                this.comManager.Write(stringValue);

                string stringValue2 = "a\n";
                this.comManager.Write(stringValue2);
                MessageBox.Show("Factory reset succesful.");
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("No device found.");
            }
        }

        private void buttonDemo_Click(object sender, EventArgs e)
        {

            try
            {
                string stringValue = "test\n";
                this.comManager.Write(stringValue);
                MessageBox.Show("Flash test runs for 15 seconds.");
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("No connectBOX found.");
            }
        }

        /// <summary>
        /// Combined view: only the three choice buttons are hidden, so all six fields stay on
        /// screen.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            buttonStrobeHaubenblitzer.Visible = false;
            buttonHaubenblitzer.Visible = false;
            buttonStrobe.Visible = false;
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Canopy-only view: width drops to 900 and the strobe fields, which sit right of x = 700,
        /// are hidden.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            ActiveForm.Size = new Size(900, ActiveForm.Size.Height);
            comboBoxFlashDurationStrobe.Visible = false;
            comboBoxStrobePosition.Visible = false;
            labelStrobeFlashDuration.Visible = false;
            labelStrobePosition.Visible = false;
            buttonHaubenblitzer.Visible = false;
            buttonStrobeHaubenblitzer.Visible = false;
            buttonStrobe.Visible = false;

        }

        /// <summary>
        /// Strobe-only view: canopy fields are hidden and the strobe combos move to x = 28 and x =
        /// 205, the columns the alarm and status combos used, so they fit the 900-wide form.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            ActiveForm.Size = new Size(900, ActiveForm.Size.Height);
            buttonHaubenblitzer.Visible = false;
            buttonStrobeHaubenblitzer.Visible = false;
            buttonStrobe.Visible = false;
            comboBoxAlarmLevel.Visible = false;
            comboBoxStatusLed.Visible = false;
            comboBoxFlashFrequency.Visible = false;
            labelAlarmLevel.Visible = false;
            labelStatusLed.Visible = false;
            labelFlashFrequency.Visible = false;
            comboBoxFlashDurationStrobe.Location = new Point(205, 208);
            comboBoxStrobePosition.Location = new Point(28, 208);
            labelStrobePosition.Location = new Point(55, 161);
            labelStrobeFlashDuration.Location = new Point(226, 161);

        }

        private void button10_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Need Help? Click for more information", "Help", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                Process.Start("https://www.vendor.example/downloads/");
            }

        }

        private void Configurator_Load(object sender, EventArgs e)
        {
            comManager.AddIsConnectedHandler(isConnectedHandler);
            try
            {
                // Each SelectedIndex is set from the enum cast to int, which relies on each enum
                // value equalling its position in the list bound in the constructor.
                connectBoxSettingsChangeHandler = delegate (object obj, ConnectBoxSettings settings)
                {
                    comboBoxAlarmLevel.Invoke((MethodInvoker)(() => { comboBoxAlarmLevel.SelectedIndex = (int)settings.alarmLevel; }));

                    comboBoxStatusLed.Invoke((MethodInvoker)(() => { comboBoxStatusLed.SelectedIndex = (int)settings.statusLed; }));

                    comboBoxFlashFrequency.Invoke((MethodInvoker)(() => { comboBoxFlashFrequency.SelectedIndex = (int)settings.flashFrequency; }));

                    comboBoxFlarmErrorBehaviour.Invoke((MethodInvoker)(() => { comboBoxFlarmErrorBehaviour.SelectedIndex = (int)settings.flarmErrorBehaviour; }));

                    comboBoxFlashDurationStrobe.Invoke((MethodInvoker)(() => { comboBoxFlashDurationStrobe.SelectedIndex = (int)settings.flashduration; }));

                    comboBoxStrobePosition.Invoke((MethodInvoker)(() => { comboBoxStrobePosition.SelectedIndex = (int)settings.strobePosition; }));

                };
                // Subscribing first and then applying GetConnectBoxSettings directly fills the
                // combos at once and keeps them updated afterwards.
                comManager.AddConnectBoxSettingsHandler(connectBoxSettingsChangeHandler);
                connectBoxSettingsChangeHandler(this, comManager.GetConnectBoxSettings());
            }
            catch (Exception)

            {

            }
     
        }

        /// <summary>
        /// Explains the two choices in the failure-mode combo next to this label.
        /// </summary>
        private void label_help_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The connectBOX automatically detects a possible failure of the FLARM and will, if the option -automatic flash- is selected, activate the canopy flash. If the option -wait for FLARM- is selected, the connectBOX waits for the signal of the FLARM and does NOT flash.");

        }
    }
}
