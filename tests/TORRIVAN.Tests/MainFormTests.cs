using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using static TORRIVAN.Tests.Ui;

namespace TORRIVAN.Tests
{
    [Collection("serial")]
    public class MainFormTests
    {
        [Fact]
        public void StartDownloadsFirmwareFilesInBackground()
        {
            using (var server = new UpdateServer())
            {
                Run(() =>
                {
                    new MainForm().Show();
                    var files = new UpdateFilesManager();
                    // UpdateFilesManager writes the index after every file, and
                    // fileForSignatureExists needs the index, so once this holds all files and the
                    // index are in place and the version below can be asserted at once.
                    WaitFor(() => files.fileForSignatureExists("1E-95-17"));
                    Assert.Equal("3.3", files.getUpdateVersion("1E-95-0F"));
                });
            }
        }

        [Fact]
        public void ConnectOnChosenPortShowsVersionAndEnablesActions()
        {
            using (var box = new Box(version: "3.1"))
            {
                Run(() =>
                {
                    var main = Connect(box.Path);
                    Assert.True(Get<Label>(main, "labelConnected").Visible);
                    Assert.Equal("3.1", Get<Label>(main, "labelVersion").Text);
                    Assert.True(Get<Button>(main, "buttonOpenConfigurator").Enabled);
                    Assert.True(Get<Button>(main, "buttonOpenUpdater").Enabled);
                    var manager = Get<ComConnectionManager>(main, "comManager");
                    Assert.Equal("1E-95-0F", manager.GetDeviceSignature());
                    Assert.Equal(ConnectBoxSettings.FlashDurationStrobe.HighFlashDuration, manager.GetConnectBoxSettings().flashduration);
                    // Connecting outside recovery mode sends the box an "a";
                    // RecoveryModeConnectsWithoutReadingVersion asserts the opposite.
                    Assert.True(box.Printed("received: a"));
                });
            }
        }

        [Fact]
        public void PortChosenAfterOpeningIsOpenedForTheNextWrite()
        {
            using (var first = new Box())
            using (var second = new Box("/dev/ttyUSB6"))
            {
                // Runs without Run or any form, calling the manager directly on a bare SerialPort.
                var manager = new ComConnectionManager();
                manager.subscribeToPort(new SerialPort());
                manager.SetPortName(first.Path);
                manager.Open();
                manager.SetPortName(second.Path);
                manager.Write("test\n");
                // The write after the rename must reach the second box, showing that the new name
                // took effect for the open connection.
                Box.WaitFor(() => second.Printed("test flash started"));
                manager.Close();
            }
        }

        [Fact]
        public void ConnectWithoutBoxFailsAndReturnsToIdle()
        {
            Run(() =>
            {
                // No Box links /dev/ttyUSB5, so the connect finds nothing.
                var main = Connect("/dev/ttyUSB5");
                WaitForMessage("No device found");
                Assert.Equal("Connection failed.", Get<Label>(main, "labelStatus").Text);
                Assert.False(Get<Label>(main, "labelConnected").Visible);
                Assert.False(Get<Button>(main, "buttonOpenUpdater").Enabled);
            });
        }

        [Fact]
        public void ConnectWithNoPortChosenFindsTheUsbBox()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var main = Connect(null);
                    Assert.True(Get<Label>(main, "labelConnected").Visible);
                    Assert.Equal(box.Path, Get<SerialPort>(main, "serialPort1").PortName);
                    Assert.Equal("3.2", Get<Label>(main, "labelVersion").Text);
                });
            }
        }

        [Fact]
        public void ConnectWithNoPortChosenAndNoUsbDeviceReturnsToIdle()
        {
            Run(() =>
            {
                // Assumes the machine has no USB serial device, as no Box is running.
                var main = Connect(null);
                WaitForMessage("No device found");
                Assert.StartsWith("Connection failed, please try to select Com-Port manually", Get<Label>(main, "labelStatus").Text);
                Assert.True(Get<Button>(main, "buttonConnect").Enabled);
                Assert.False(Get<ProgressBar>(main, "progressBar").Visible);
            });
        }

        [Fact]
        public void RecoveryModeConnectsWithoutReadingVersion()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var main = Connect(box.Path, recoveryMode: true);
                    Assert.True(Get<Label>(main, "labelConnected").Visible);
                    Assert.Equal("RecoveryMode", Get<Label>(main, "labelVersion").Text);
                    Assert.Equal("1E-95-0F", Get<ComConnectionManager>(main, "comManager").GetDeviceSignature());
                    // Recovery mode skips the version read, so the box never receives the "a".
                    Assert.False(box.Printed("received: a"));
                });
            }
        }

        [Fact]
        public void WrongRecoveryPasswordKeepsRecoveryModeOff()
        {
            Run(() =>
            {
                var main = new MainForm();
                main.Show();
                Get<CheckBox>(main, "checkBoxExpertSettings").Checked = true;
                // Recovery mode can be switched on only after expert settings, and checking it
                // asks for a password.
                Get<CheckBox>(main, "checkBoxRecoveryMode").Checked = true;
                WaitForMessage("A password is required");
                Get<TextBox>(main, "password").Text = "wrong";
                // A wrong password leaves the manager out of recovery mode and the field open for
                // another try.
                Assert.False(Get<ComConnectionManager>(main, "comManager").recoveryMode);
                Assert.True(Get<TextBox>(main, "password").Enabled);
            });
        }

        [Fact]
        public void ExitClosesPortAndProgram()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var main = Connect(box.Path);
                    Assert.True(Get<SerialPort>(main, "serialPort1").IsOpen);
                    Click(main, "buttonExit");
                    WaitFor(() => Application.OpenForms.Count == 0);
                    // Exiting closes the port as well as every form.
                    Assert.False(Get<SerialPort>(main, "serialPort1").IsOpen);
                });
            }
        }
    }
}
