/*
 * Runs a firmware update window. It shows the connected device's version and link state, downloads
 * update files, or lets the user pick a hex file in a password-gated advanced mode, and runs the
 * upload on a background task. The files manager holds the downloaded and manually chosen files.
 * The connection manager supplies the device signature, the version, link events and an updater
 * object. ToggleAllButtons works out again which buttons are enabled after the form loads, a file
 * is picked, files are downloaded, or an upload ends. The updater reports progress and outcome as
 * events while it runs on a thread-pool task, and every control change they make goes through
 * Invoke.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Reflection;
using System.IO;

namespace TORRIVAN
{
    public partial class UpdaterForm : Form
    {
        /// <summary>
        /// Passed in by the caller; it supplies device signature, version, link state and the
        /// updater, and is closed before an upload starts.
        /// </summary>
        ComConnectionManager comManager;
        /// <summary>
        /// The form that returnToMainForm hands control back to when this window closes.
        /// </summary>
        MainForm parentForm;

        /// <summary>
        /// Kept in a field so RemoveIsConnectedHandler gets the same delegate instance that Load
        /// subscribed; a new lambda would not match.
        /// </summary>
        private EventHandler<bool> isConnectedHandler;
        /// <summary>
        /// Stored so the exact delegate can be removed from AppDomain.AssemblyResolve with -=.
        /// </summary>
        private ResolveEventHandler assemblyResolveHandler;

        public static string appName = "TORRIVAN_Updater";
        /// <summary>
        /// One instance per form; it carries the manually chosen file path between the open-file
        /// dialog, the advanced-settings checkbox and the upload.
        /// </summary>
        private UpdateFilesManager filesManager = new UpdateFilesManager();
        public UpdaterForm(MainForm parentForm, ComConnectionManager comManager) :
            base()
        {
            assemblyResolveHandler = (sender, args) => {
                String resourceName = new AssemblyName(args.Name).Name + ".dll";
                var resourceNames = this.GetType().Assembly.GetManifestResourceNames();
                // Array.Find returns the first match, so if two resources end in the same file
                // name, whichever comes first in the manifest list wins.
                var resource = Array.Find(resourceNames, element => {
                    return element.EndsWith(resourceName);
                });
                // Returning null tells the runtime this handler cannot supply the assembly, so the
                // normal load failure goes ahead.
                if (resource == null)
                {
                    return null;
                }

                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
                {
                    Byte[] assemblyData = new Byte[stream.Length];
                    stream.Read(assemblyData, 0, assemblyData.Length);
                  return Assembly.Load(assemblyData);
                }
            };
            AppDomain.CurrentDomain.AssemblyResolve += assemblyResolveHandler;
            this.comManager = comManager;
            this.parentForm = parentForm;

            // Invoke moves the label change onto the UI thread whatever thread raises the event.
            // Subscription waits until Load because Invoke needs the window handle to exist.
            isConnectedHandler = (obj, isConnected) =>
            {
                this.labelConnected.Invoke(new MethodInvoker(delegate ()
                {
                    this.labelConnected.Visible = isConnected;
                }));
            };
      
            InitializeComponent();

        }

        /// <summary>
        /// Puts the window into upload mode: status, version and check mark are hidden, all three
        /// buttons disabled, and the progress bar shown from zero. The buttons come back only
        /// through ToggleAllButtons in the success or failure handler.
        /// </summary>
        private void buttonUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.textBoxVersion.Visible = false;
                this.textBoxVersion.Text = "";
                this.labelFirmware.Visible = false;
                this.textBoxStatus.Visible = false;
                this.textBoxStatus.Text = "updating...";
                this.labelCheck.Visible = false;
                this.buttonUpdate.Enabled = false;
                this.buttonUpdateFiles.Enabled = false;
                this.buttonBack.Enabled = false;
                this.progressBar.Value = 0;
                this.progressBar.Visible = true;

                this.UseWaitCursor = true;

                comManager.Close();
                Console.WriteLine("start upload.");
                var comUpdater = comManager.GetUpdater();

                // Copies the updater's Progress straight into the bar, whose default range is 0 to
                // 100. A value outside the bar's Minimum..Maximum makes the setter throw.
                EventHandler progressBarChanged = (senderProgressBar, eProgressBar) =>
                {
                    this.progressBar.Invoke(new MethodInvoker(delegate ()
                    {
                        this.progressBar.Value = comUpdater.Progress;
                        this.progressBar.Refresh();
                    }));
                    Console.WriteLine("Progress" + comUpdater.Progress.ToString());
                };

                // On success, restores the idle view on the UI thread and shows the version the
                // device now reports. It then re-enables the buttons through ToggleAllButtons,
                // which also checks again whether another update is possible.
                EventHandler updateSuccesfull = (senderConnect, eConnect) =>
                {
                    this.progressBar.Invoke(new MethodInvoker(delegate ()
                    {
                        this.UseWaitCursor = false;
                        this.progressBar.Visible = false;
                    }));
                    this.labelCheck.Invoke(new MethodInvoker(delegate ()
                    {
                        this.labelCheck.Visible = true;
                    }));
                    this.textBoxVersion.Invoke(new MethodInvoker(delegate ()
                    {
                        this.labelFirmware.Visible = true;
                        this.textBoxVersion.Visible = true;
                        this.textBoxVersion.Text = comManager.GetDeviceVersion();
                    }));
                    this.textBoxStatus.Invoke(new MethodInvoker(delegate ()
                    {
                        this.textBoxStatus.Visible = false;
                        this.textBoxStatus.Text = "";
                    }));
                    ToggleAllButtons();
                    Console.WriteLine("Successful Update");
                    // The message box runs on a thread-pool task, so this handler goes on to clear
                    // the handlers without waiting for the user to close the box.
                    Task.Run(() => MessageBox.Show("Update succesful."));
                    // Each click adds a fresh set of three handlers, so they are cleared once an
                    // outcome has arrived.
                    comUpdater.ClearHandlers();
                };

                // A null exception skips the message box and the per-type text. The progress bar,
                // version display, status and buttons below are still reset.
                EventHandler<Exception> updateFailed = (senderConnect, exception) =>
                {
                    if (exception != null)
                    {
                        Console.WriteLine(exception);
                        Console.WriteLine(exception.GetType());
                        Console.WriteLine(exception.Message);
                        String messageBoxText = "";
                        String textBoxText = "";
                        // Types are compared exactly, so a subclass of one of these exceptions
                        // matches none of the branches.
                        if (exception.GetType() == typeof(ArduinoUploader.ArduinoUploaderException))
                        {
                            messageBoxText = "Failed to update.";
                           
                            textBoxText = "Failed to update.";
                        }
                        else if (exception.GetType() == typeof(System.IO.IOException))
                        {
                            messageBoxText = "No file or corrupt file selected";
                            messageBoxText += "Lost connection to device";
                            textBoxText = "Failed to update.";
                        }
                        else if (exception.GetType() == typeof(System.ArgumentException))
                        {
                            messageBoxText = "no file selected to upload";
                            textBoxText = "Failed to update.";
                        }
                        else if (exception.GetType() == typeof(System.UnauthorizedAccessException))
                        {
                            messageBoxText = "No response from connectBOX.";
                            textBoxText = "Failed to update.";
                        }
                        textBoxStatus.Invoke(new MethodInvoker(delegate ()
                        {
                            this.textBoxStatus.Visible = true;
                            this.textBoxStatus.Text = textBoxText;
                        }));
                        this.textBoxVersion.Invoke(new MethodInvoker(delegate ()
                        {
                            this.textBoxVersion.Visible = false;
                            this.textBoxVersion.Text = "";
                        }));
                        this.labelFirmware.Invoke(new MethodInvoker(delegate ()
                        {
                            this.labelFirmware.Visible = false;
                        }));
                        Task.Run(() => MessageBox.Show(messageBoxText));
                    }

                    this.progressBar.Invoke(new MethodInvoker(delegate ()
                    {
                        this.UseWaitCursor = false;
                        this.progressBar.Visible = false;
                    }));


                    this.textBoxVersion.Invoke(new MethodInvoker(delegate ()
                    {
                        this.textBoxVersion.Visible = false;
                        this.textBoxVersion.Text = "";
                    }));
                    this.labelFirmware.Invoke(new MethodInvoker(delegate ()
                    {
                        this.labelFirmware.Visible = false;
                    }));
                    this.textBoxStatus.Invoke(new MethodInvoker(delegate ()
                    {
                        this.textBoxStatus.Visible = true;
                        this.textBoxStatus.Text = "Failed to upload.";
                    }));

                    ToggleAllButtons();
                    Console.WriteLine("Failed to upload");
                    comUpdater.ClearHandlers();
                };
                // Handlers are attached before the upload task starts, so events raised while
                // uploading reach them.
                comUpdater.AddProgressBarHandler(progressBarChanged);
                comUpdater.AddUpdateSuccessfullHandler(updateSuccesfull);
                comUpdater.AddUpdateFailedHandler(updateFailed);

                // The firmware path is resolved on the UI thread from the device signature; the
                // task below only captures the resulting string.
                String pathToProjectFirmware = filesManager.getUpdateFilePath(comManager.GetDeviceSignature());
                // The upload runs on the thread pool so the window keeps repainting the progress
                // bar. The task is not awaited, so exceptions thrown inside it do not reach the
                // catch below.
                Task.Run(() => {
                    comUpdater.uploadFile(pathToProjectFirmware);
                });
                
        } catch(Exception err)
            {
                Console.WriteLine("Unhandled exception");
                Console.WriteLine(err);
            }
    }
        /// <summary>
        /// Records the chosen hex file in the files manager and shows its path. ToggleUpdateButton
        /// treats a non-empty label as a manual file being available.
        /// </summary>
        public void buttonOpenFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = "c:\\";
                    openFileDialog.Filter = "hex files (*.hex)|*.hex";
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        String fileName = openFileDialog.FileName;
                        filesManager.setManualSelectedFilePath(fileName);
                        // The stream is opened and disposed at once; only the path is kept for the
                        // upload.
                        openFileDialog.OpenFile().Dispose();
                        this.labelSelectedFileName.Text = fileName;
                        this.labelSelectedFileName.Visible = true;
                        ToggleAllButtons();
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine("Unhandled exception");
                Console.WriteLine(err);
            }
        }

        /// <summary>
        /// Sets the starting state: the version box is shown, the status box hidden, then
        /// ToggleAllButtons decides the update button. The selected-file label still has its empty
        /// designer text, so at this point only a file for the device signature can enable
        /// updating.
        /// </summary>
        private void TORRIVAN_updater_all__Load(object sender, EventArgs e)
        {
            this.labelConnected.Visible = comManager.GetIsConnected();
            this.textBoxVersion.Text = comManager.GetDeviceVersion();
            this.textBoxVersion.Visible = true;
            this.textBoxStatus.Visible = false;
            this.textBoxStatus.Text = "";
            this.labelCheck.Visible = false;
            this.ToggleAllButtons();
            this.labelSelectedFileName.Visible = false;
            refreshLastUpdateLabel();
            comManager.AddIsConnectedHandler(isConnectedHandler);
        }
        /// <summary>
        /// Back and check-for-updates are always re-enabled, while the update button depends on
        /// device and file state. Each change goes through Invoke, so this works when called from
        /// the updater's handlers as well as from the UI thread.
        /// </summary>
        private void ToggleAllButtons()
        {
            this.buttonBack.Invoke(new MethodInvoker(delegate ()
            {
                this.buttonBack.Enabled = true;
            }));
            this.buttonUpdateFiles.Invoke(new MethodInvoker(delegate ()
            {
                this.buttonUpdateFiles.Enabled = true;
            }));
            ToggleUpdateButton();
        }
        /// <summary>
        /// Update is enabled only when a signature is known, the device is connected, and either a
        /// manual file is shown or the manager has a file for that signature. Example: connected,
        /// no manual file and no file for the signature gives a disabled button and a hidden
        /// new-version box.
        /// </summary>
        private void ToggleUpdateButton()
        {
            String signature = comManager.GetDeviceSignature();
            if (signature == null)
            {
                this.buttonUpdate.Invoke(new MethodInvoker(delegate ()
                {
                    this.buttonUpdate.Enabled = false;
                }));
                // The early return skips refreshNewVersionLabel, so the new-version controls keep
                // whatever visibility they had.
                return;
            }
            bool updateFileAvailable = this.labelSelectedFileName.Text.Length > 0;
            updateFileAvailable = updateFileAvailable || filesManager.fileForSignatureExists(signature);
            if (!updateFileAvailable)
            {
                Console.WriteLine("File for Signature exists: " + filesManager.fileForSignatureExists(signature));
                Console.WriteLine("Signature of board: " + (signature));
            }
            // The single & evaluates both operands, so GetIsConnected is called even when no file
            // is available.
            if (comManager.GetIsConnected() & updateFileAvailable)
            {
                this.buttonUpdate.Invoke(new MethodInvoker(delegate ()
                {
                    this.buttonUpdate.Enabled = true;
                }));
            }
            else
            {
                this.buttonUpdate.Invoke(new MethodInvoker(delegate ()
                {
                    this.buttonUpdate.Enabled = false;
                }));
            }
            refreshNewVersionLabel();
           
        }
        /// <summary>
        /// Reads the Enabled state ToggleUpdateButton has just set, so the new version shows
        /// exactly when an update can start. The text is fetched in both branches; only visibility
        /// differs.
        /// </summary>
        private void refreshNewVersionLabel()
        {
            if (this.buttonUpdate.Enabled)
            {
                this.labelNewVersion.Invoke(new MethodInvoker(delegate ()
                {
                    this.labelNewVersion.Visible = true;

                }));
                this.textBoxNewVersion.Invoke(new MethodInvoker(delegate ()
                {
                    this.textBoxNewVersion.Text = filesManager.getUpdateVersion(comManager.GetDeviceSignature());
                    this.textBoxNewVersion.Visible = true;

                }));
            }
            else
            {
                this.labelNewVersion.Invoke(new MethodInvoker(delegate ()
                {
                    this.labelNewVersion.Visible = false;

                }));
                this.textBoxNewVersion.Invoke(new MethodInvoker(delegate ()
                {
                    this.textBoxNewVersion.Text = filesManager.getUpdateVersion(comManager.GetDeviceSignature());
                    this.textBoxNewVersion.Visible = false;

                }));
            }

        }
             

        private void StripMenuAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TORRIVAN GmbH");
        }

        /// <summary>
        /// downloadFiles runs on the UI thread, so the window does not respond until it returns.
        /// The wait cursor covers that time and is cleared whether the download succeeded or
        /// failed.
        /// </summary>
        private void UpdateFiles_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                
                try
                {
                    filesManager.downloadFiles();
                    // Buttons and the last-check label are refreshed only after a successful
                    // download, since a file for the device signature may now exist.
                    ToggleAllButtons();
                    refreshLastUpdateLabel();
                    MessageBox.Show("New firmware downloaded, press -update connectBOX- to start update process now.");
                }
                catch (Exception err)
                {
                    MessageBox.Show("Please check your internet conection, unable to download new firmware.");
                    Console.WriteLine(err);
                }



                this.UseWaitCursor = false;

               
            }
            catch (Exception err)
            {
                Console.WriteLine("Unhandled exception");
                Console.WriteLine(err);
            }

        }
        /// <summary>
        /// Any exception from lastUpdate hides both last-check controls.
        /// </summary>
        private void refreshLastUpdateLabel()
        {
            try
            {
                DateTime lastUpdate = filesManager.lastUpdate();
                this.labelLastUpdate.Visible = true;
                this.textBoxLastUpdate.Visible = true;
                this.textBoxLastUpdate.Text = lastUpdate.ToString();
                
            }
            catch (Exception)
            {
                this.labelLastUpdate.Visible = false;
                this.textBoxLastUpdate.Visible = false;
            }
        }
        /// <summary>
        /// Unchecking drops the manual file from the button, the label and the manager path, so the
        /// update button falls back to files for the signature. Checking shows the warning and the
        /// password box, but the file button stays hidden until the password matches.
        /// ToggleUpdateButton runs in both cases.
        /// </summary>
        private void checkBoxExpertSettings_CheckedChanged(object sender, EventArgs e)
        {

            
            if (checkBoxExpertSettings.Checked == false)
            {
                
                buttonOpenFile.Visible = false;
                labelSelectedFileName.Text = "";
                labelSelectedFileName.Visible = false;
                filesManager.setManualSelectedFilePath("");
                passwort.Visible = false;
            }
            else
            {

                MessageBox.Show("Please use this function only after prior contact with the manufacturer (support@vendor.example). Damage can be caused to the aircraft if the wrong firmware is used. A password is required. Use the button - check for updates - instead. ");
                passwort.Text = "Insert password here";
                passwort.Visible = true;
                passwort.Enabled = true;
            }
            this.ToggleUpdateButton();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            Close();
            returnToMainForm();
        }

        private void ConfiguratorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the window closes, including the title-bar close box, so handlers are
            // detached even without the Back button.
            returnToMainForm();
        }

        /// <summary>
        /// The connection handler is removed before control returns to the main form, so connection
        /// events no longer reach this form's controls; the assembly resolver no longer holds it.
        /// </summary>
        void returnToMainForm()
        {
            comManager.RemoveIsConnectedHandler(isConnectedHandler);
            AppDomain.CurrentDomain.AssemblyResolve -= assemblyResolveHandler;
            parentForm.returnToMainForm();
        }
        /// <summary>
        /// A match reveals the open-file button and overwrites the box text. That raises
        /// TextChanged again with non-matching text, so the branch does not repeat, and disabling
        /// the box stops further edits.
        /// </summary>
        private void passwort_TextChanged(object sender, EventArgs e)
        {

            if (passwort.Text == "s2022")
            {
                buttonOpenFile.Visible = true;
                passwort.Text = "Password correct";
                passwort.Enabled = false;
            }
           

        }

        /// <summary>
        /// Clears the placeholder on click; the TextChanged this raises finds no match and does
        /// nothing.
        /// </summary>
        private void passwort_Click(object sender, EventArgs e)
        {
            passwort.Text = "";
        }
    }
}
