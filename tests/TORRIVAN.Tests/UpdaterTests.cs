/*
 * Exercises the updater window end to end. Each UI test runs inside Ui.Run on an STA thread,
 * reaches forms through reflection-driven clicks, and reads outcomes from controls, from
 * message-box text captured by Ui, and from the bytes in box.FlashFile. Tests that upload first
 * download the firmware files with a separate UpdateFilesManager, so the updater finds them in the
 * test's data folder. The serial collection keeps two tests from sharing the environment, the
 * settings or a box at once.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TORRIVAN.Tests.Ui;

namespace TORRIVAN.Tests
{
    [Collection("serial")]
    public class UpdaterTests
    {
        private static readonly string NanoHex = Path.Combine(UpdateServer.Folder, "connectbox_nano.hex");

        /// <summary>
        /// Opens the updater as a user does, through the main window's button, then waits until the
        /// form is open.
        /// </summary>
        private static UpdaterForm Open(MainForm main)
        {
            Click(main, "buttonOpenUpdater");
            return Open<UpdaterForm>();
        }

        /// <summary>The bytes of an Intel HEX file's data records, from address 0.</summary>
        private static byte[] HexData(string file)
        {
            // In Intel HEX, characters 1–2 hold the byte count, 7–8 the record type, and data
            // starts at 9. Only type 00 records are kept, and their bytes are joined in file order
            // without reading the address field. A line starting :10000000 has count 0x10 and
            // yields 16 bytes.
            return File.ReadAllLines(file).Where(l => l.Substring(7, 2) == "00")
                .SelectMany(l => Enumerable.Range(0, System.Convert.ToInt32(l.Substring(1, 2), 16))
                    .Select(i => System.Convert.ToByte(l.Substring(9 + 2 * i, 2), 16))).ToArray();
        }

        private static void AssertFlashHolds(Box box, string hexFile)
        {
            byte[] data = HexData(hexFile);
            // Only the first data.Length bytes of the flash file are compared, so whatever follows
            // the image is ignored.
            Assert.Equal(data, File.ReadAllBytes(box.FlashFile).Take(data.Length).ToArray());
        }

        [Fact]
        public void OpensWithVersionsAndUpdatesBoxFromDownloadedFile()
        {
            using (var server = new UpdateServer())
            using (var box = new Box())
            {
                // Downloading before the window opens lets it show the new version and enable the
                // Update button.
                new UpdateFilesManager().downloadFiles();
                Run(() =>
                {
                    var main = Connect(box.Path);
                    var form = Open(main);
                    Assert.True(Get<Label>(form, "labelConnected").Visible);
                    Assert.Equal("3.2", Get<TextBox>(form, "textBoxVersion").Text);
                    Assert.True(Get<TextBox>(form, "textBoxLastUpdate").Visible);
                    Assert.True(Get<TextBox>(form, "textBoxNewVersion").Visible);
                    Assert.Equal("3.3", Get<TextBox>(form, "textBoxNewVersion").Text);
                    Assert.True(Get<Button>(form, "buttonUpdate").Enabled);

                    Click(form, "buttonUpdate");
                    WaitForMessage("Update succesful.");
                    AssertFlashHolds(box, NanoHex);
                    // After the upload the test expects that line exactly twice in the box's
                    // record, and the displayed version still 3.2.
                    Assert.Equal(2, box.Count("received: a"));
                    Assert.Equal("3.2", Get<TextBox>(form, "textBoxVersion").Text);

                    Click(form, "buttonBack");
                    Assert.True(main.Visible);
                });
            }
        }

        [Fact]
        public void CheckForUpdatesShowsLastCheckOrFailure()
        {
            using (var server = new UpdateServer(start: false))
            {
                Run(() =>
                {
                    // A MainForm that is never shown and an unconnected ComConnectionManager are
                    // enough to build and show the window.
                    var form = new UpdaterForm(new MainForm(), new ComConnectionManager());
                    form.Show();
                    Assert.False(Get<TextBox>(form, "textBoxLastUpdate").Visible);
                    Click(form, "buttonUpdateFiles");
                    WaitForMessage("unable to download new firmware");
                    // A failed check leaves the last-update box hidden, since nothing was ever
                    // downloaded into this fresh folder.
                    Assert.False(Get<TextBox>(form, "textBoxLastUpdate").Visible);
                });
            }
            // A second UpdateServer supplies a new empty folder and a running server for the
            // successful half of the test.
            using (var server = new UpdateServer())
            {
                Run(() =>
                {
                    var form = new UpdaterForm(new MainForm(), new ComConnectionManager());
                    form.Show();
                    Click(form, "buttonUpdateFiles");
                    WaitForMessage("New firmware downloaded");
                    Assert.True(Get<TextBox>(form, "textBoxLastUpdate").Visible);
                    Assert.True(new UpdateFilesManager().fileForSignatureExists("1E-95-16"));
                });
            }
        }

        [Fact]
        public void ChosenFileIsUploadedInstead()
        {
            using (var server = new UpdateServer())
            using (var box = new Box())
            {
                new UpdateFilesManager().downloadFiles();
                string chosen = Path.Combine(UpdateServer.Folder, "connectbox_328pb.hex");
                Run(() =>
                {
                    var form = Open(Connect(box.Path));
                    Get<CheckBox>(form, "checkBoxExpertSettings").Checked = true;
                    // Ticking the expert box prompts for a password; with a wrong one entered, the
                    // file button must stay hidden.
                    WaitForMessage("A password is required");
                    Get<TextBox>(form, "passwort").Text = "wrong";
                    Assert.False(Get<Button>(form, "buttonOpenFile").Visible);

                    // What buttonOpenFile_Click does with the file chosen behind the password.
                    Get<UpdateFilesManager>(form, "filesManager").setManualSelectedFilePath(chosen);
                    Click(form, "buttonUpdate");
                    WaitForMessage("Update succesful.");
                    // The flash must hold the chosen 328pb image, not the downloaded nano file.
                    AssertFlashHolds(box, chosen);
                });
            }
        }

        [Fact]
        public void DamagedFileOrSilentBoxFailsTheUpdate()
        {
            using (var server = new UpdateServer())
            using (var box = new Box())
            {
                new UpdateFilesManager().downloadFiles();
                string damaged = Path.GetTempFileName();
                // The replacement turns the first record's type from 00 into 01, the Intel HEX
                // end-of-file type, and leaves that record's checksum wrong.
                File.WriteAllLines(damaged, File.ReadAllLines(NanoHex).Select(l => l.Replace(":10000000", ":10000001")));
                Run(() =>
                {
                    var form = Open(Connect(box.Path));
                    Get<UpdateFilesManager>(form, "filesManager").setManualSelectedFilePath(damaged);
                    Click(form, "buttonUpdate");
                    WaitForMessage("No file or corrupt file selected");
                    WaitFor(() => Get<TextBox>(form, "textBoxStatus").Text == "Failed to upload.");

                    // With the box paused, a valid file is expected to give the general update
                    // failure rather than the file message.
                    box.Pause();
                    Get<UpdateFilesManager>(form, "filesManager").setManualSelectedFilePath(NanoHex);
                    Click(form, "buttonUpdate");
                    WaitForMessage("Failed to update.");
                    WaitFor(() => Get<TextBox>(form, "textBoxStatus").Text == "Failed to upload.");
                });
                File.Delete(damaged);
            }
        }

        [Fact]
        public void OpensUnderAGermanUiCulture()
        {
            Run(() =>
            {
                // The test passes when building and showing the form under de-DE throws nothing.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                new UpdaterForm(new MainForm(), new ComConnectionManager()).Show();
            });
        }

        [Fact]
        public void FailedUploadWithoutHandlersIsNotFatal()
        {
            // Runs outside Ui.Run with no handlers subscribed; any exception reported through the
            // UnhandledException event is kept and fails the final assert.
            object unhandled = null;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => unhandled = e.ExceptionObject;
            var manager = new ComConnectionManager();
            manager.subscribeToPort(new SerialPort("/dev/ttyUSB5"));
            // The upload is expected to fail, and that failure must not surface as an unhandled
            // exception.
            manager.GetUpdater().uploadFile(Path.Combine(UpdateServer.Folder, "missing.hex"));
            Assert.Null(unhandled);
        }

        [Fact]
        public void AboutShowsMakersName()
        {
            Run(() =>
            {
                var form = new UpdaterForm(new MainForm(), new ComConnectionManager());
                form.Show();
                // PerformClick raises the menu item's Click as a user would; Ui answers the
                // message box that follows and keeps its text for the check.
                Get<ToolStripMenuItem>(form, "StripMenuAbout").PerformClick();
                WaitForMessage("TORRIVAN GmbH");
            });
        }
    }
}
