/*
 * Drives the start window. On load it hands the serial port to the shared ComConnectionManager and
 * starts a background download of update files. The user can then connect to a device
 * automatically or through a manually chosen COM port. Connecting runs on a worker task and
 * reports back through progress, success and failure handlers that update controls through Invoke.
 * ToggleActionButtons enables the Configurator and Update buttons only while the connected label
 * is visible; those buttons hide this form and pass the same comManager on. Advanced settings
 * reveal the port list and a password-protected recovery mode switch.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace TORRIVAN
{
    public partial class MainForm : Form
    {


        private void Form1_Load(object sender, EventArgs e)
        {
            comManager.subscribeToPort(serialPort1);

            labelConnected.Visible = false;
            // labelConnected is hidden just before this call, so both action buttons start
            // disabled until a connect succeeds.
            ToggleActionButtons();

            try
            {
                // The download runs on its own thread so the form stays responsive; any failure is
                // only written to the console and the form carries on.
                var toExecute = new Thread(() =>
                {
                    try
                    {
                        filesManager.downloadFiles();
                        Console.WriteLine("download in background successful.");
                    }
                    catch (Exception ex) { Console.WriteLine(ex); }
                    return;
                });
                toExecute.Start();
            }
            catch (Exception ex) { Console.WriteLine(ex); }

        }
        private void checkBoxExpertSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking hides the manual port controls and clears the chosen port text, so the
            // next connect falls back to automatic port selection.
            if (checkBoxExpertSettings.Checked == false)
            {
                labelComPort.Visible = false;
                comboBoxSelectPort.Visible = false;
                comboBoxSelectPort.ResetText();
                checkBoxRecoveryMode.Visible = false;

                return;
            }
            labelComPort.Visible = true;
            comboBoxSelectPort.Visible = true;
            checkBoxRecoveryMode.Visible = true;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                UseWaitCursor = true;

                labelConnected.Visible = false;
                buttonConnect.Enabled = false;
                labelStatus.Text = "waking up connectBOX...";
                labelVersion.Text = "";
                progressBar.Visible = true;
                progressBar.Minimum = 0;
                progressBar.Maximum = 100;
                // Progress starts at 10 of 100 to show the attempt has begun before comManager
                // reports any progress.
                progressBar.Value = 10;

                String comName = comboBoxSelectPort.Text;

                // An empty port box means automatic mode, which uses the last entry of the
                // filtered device list.
                if (comName.Length < 1)
                {
                    comName = comManager.getAvailableComDevicesFiltered().LastOrDefault();
                }

                // If no port is found, this branch restores the idle UI and shows the hint on a
                // pool thread, so the handler returns without waiting for the message box.
                if (comName == null || comName.Length < 1)
                {
                    labelStatus.Text = "Connection failed, please try to select Com-Port manually via advanced settings";
                    labelFirmware.Visible = false;

                    ToggleActionButtons();

                    progressBar.Visible = false;
                    buttonConnect.Enabled = true;
                    labelConnected.Visible = false;

                    UseWaitCursor = false;
                    Task.Run(() => MessageBox.Show("No device found. Please check if the device is connected to the computer or try advanced settings and select Com-Port manually."));
                    return;
                }

                applySelectedPort(comName);

                // The three handlers below may be raised off the UI thread, so each control change
                // is marshalled through Invoke.
                EventHandler progressBarHandler = (senderProgressBar, eProgressBar) =>
                {
                    progressBar.Invoke((MethodInvoker)delegate
                    {
                        // Running on the UI thread
                        progressBar.Value = comManager.Progress;
                        progressBar.Refresh();
                    });
                    Console.WriteLine("Progress");
                };

                EventHandler connectSuccessfullHandler = (senderConnect, eConnect) =>
                {
                    progressBar.Invoke((MethodInvoker)delegate
                    {
                        progressBar.Visible = false;
                        UseWaitCursor = false;
                    });

                    labelFirmware.Invoke((MethodInvoker)delegate
                    {
                        labelFirmware.Visible = true;
                    });

                    labelVersion.Invoke((MethodInvoker)delegate
                    {
                        labelVersion.Visible = true;
                        labelVersion.Text = comManager.GetDeviceVersion();
                        labelStatus.Visible = false;
                        labelStatus.Text = "";
                    });

                    labelConnected.Invoke((MethodInvoker)delegate
                    {
                        labelConnected.Visible = true;
                    });

                    buttonConnect.Invoke((MethodInvoker)delegate
                    {
                        buttonConnect.Enabled = false;
                        buttonConnect.Text = "";
                        buttonConnect.Visible = false;
                    });

                    checkBoxExpertSettings.Invoke((MethodInvoker)delegate
                    {
                        checkBoxExpertSettings.Enabled = false;
                    });

                    // This runs after labelConnected was made visible above, so it enables both
                    // action buttons.
                    ToggleActionButtons();

                    Console.WriteLine("Successful Connect");
                    // Both outcome handlers end with ClearHandlers, so the handlers added for this
                    // attempt don't stay registered when the button is clicked again.
                    comManager.ClearHandlers();
                };

                EventHandler<Exception> connectFailedHandler = (senderConnect, exception) =>
                {
                    if (exception != null)
                    {
                        Console.WriteLine(exception.GetType());
                        Console.WriteLine(exception.Message);
                    }

                    progressBar.Invoke((MethodInvoker)delegate
                    {
                        progressBar.Visible = false;
                        UseWaitCursor = false;
                    });

                    labelVersion.Invoke((MethodInvoker)delegate
                    {
                        labelVersion.Visible = false;
                        labelVersion.Text = "";
                        labelStatus.Visible = true;
                        labelStatus.Text = "Connection failed.";
                        labelFirmware.Visible = false;
                        Task.Run(() => MessageBox.Show("No device found. Please check if the device is connected to the computer or try advanced settings and select Com-Port manually."));
                    });

                    buttonConnect.Invoke((MethodInvoker)delegate
                    {
                        buttonConnect.Enabled = true;
                    });

                    // labelConnected stays hidden on failure, so the action buttons remain
                    // disabled while the connect button is re-enabled for another try.
                    ToggleActionButtons();

                    Console.WriteLine("Failed Connect");
                    comManager.ClearHandlers();
                };

                comManager.AddProgressBarHandler(progressBarHandler);
                comManager.AddConnectSuccessfullHandler(connectSuccessfullHandler);
                comManager.AddConnectFailedHandler(connectFailedHandler);

                // ConnectPort runs on a pool thread and the click handler returns at once. The
                // outcome arrives only through the handlers registered above, which is why they
                // are added before the task starts.
                Task.Run(() =>
                {
                    comManager.ConnectPort();
                });

            }
            catch (Exception exc)
            {
                Console.WriteLine("Unhandled exception");
                Console.WriteLine(exc);
            }

        }

        private void applySelectedPort(string port)
        {
            comManager.SetPortName(port);
            ToggleActionButtons();
            labelConnected.Visible = false;
            labelSelectedFileName.Visible = false;
        }

        private void ToggleActionButtons()
        {
            // The visibility of labelConnected is the only connection flag this form checks.
            // Invoke lets callers on worker threads, such as the connect handlers, use this method
            // too.
            if (labelConnected.Visible)
            {
                buttonOpenConfigurator.Invoke((MethodInvoker)delegate
                {
                    buttonOpenConfigurator.Enabled = true;
                });

                buttonOpenUpdater.Invoke((MethodInvoker)delegate
                {
                    buttonOpenUpdater.Enabled = true;
                });
            }
            else
            {
                buttonOpenConfigurator.Invoke((MethodInvoker)delegate
                {
                    buttonOpenConfigurator.Enabled = false;
                });

                buttonOpenUpdater.Invoke((MethodInvoker)delegate
                {
                    buttonOpenUpdater.Enabled = false;
                });
            }
        }

        private void comboBoxSelectPort_MouseClick(object sender, MouseEventArgs e)
        {
            fillComboBoxWithAvailableDevices();
        }

        private void fillComboBoxWithAvailableDevices()
        {
            comboBoxSelectPort.Items.Clear();
            // The list is rebuilt on every click so devices plugged in meanwhile appear. Unlike
            // automatic mode, it uses the unfiltered device list.
            comboBoxSelectPort.Items.AddRange(comManager.getAvailableComDevices().ToArray());
        }

        private void buttonOpenConfigurator_Click(object sender, EventArgs e)
        {
            // The form is only hidden, not closed, and the child form receives this instance and
            // the shared comManager; returnToMainForm makes it visible again.
            this.Visible = false;
            ConfiguratorForm configForm = new ConfiguratorForm(this, comManager);
            configForm.Show();
        }

        private void buttonOpenUpdater_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            UpdaterForm updateForm = new UpdaterForm(this, comManager);
            updateForm.Show();
        }

        internal void returnToMainForm()
        {
            this.Visible = true;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.Exit runs in every path, including when Close throws
                // InvalidOperationException. Other exceptions still pass through finally before
                // propagating.
                comManager.Close();
                Application.Exit();
            }
            catch (InvalidOperationException)
            {
                Application.Exit();
            }
            finally
            {
                Application.Exit();
            }
        }

        private void buttonExit_MouseHover(object sender, EventArgs e)
        {
            buttonExit.ForeColor = System.Drawing.Color.White;
        }

        private void checkBoxRecoveryMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRecoveryMode.Checked == false)
            {
                // Unchecking turns recovery mode off again and hides the password box, so an
                // accepted password must be entered again after re-checking.
                comManager.recoveryMode = false;
                password.Visible = false;

                return;
            }

            MessageBox.Show("Please use this function only after prior contact with the manufacturer (info@manufacturer.example). Damage can be caused to the aircraft if the wrong firmware is used. A password is required. Use the button - check for updates - instead. ");
            password.Text = "Insert password here";
            password.Visible = true;
            password.Enabled = true;
        }

        private void password_TextChanged(object sender, EventArgs e)
        {
            // Setting Text below raises TextChanged again, but the new text no longer matches, so
            // the handler doesn't loop; the placeholder set on checking doesn't match either.
            if (password.Text == "RECOVERY_PASSWORD")
            {
                comManager.recoveryMode = true;
                password.Text = "Password correct ✔ ";
                password.Enabled = false;
            }
        }

        private void password_Click(object sender, EventArgs e)
        {
            // Clicking the box wipes the placeholder so the password can be typed without deleting
            // it first.
            password.Text = "";
        }

        private void progressBar_Click(object sender, EventArgs e)
        {

        }

    }
}
