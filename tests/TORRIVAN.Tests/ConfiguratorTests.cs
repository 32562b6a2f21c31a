using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static TORRIVAN.Tests.Ui;

namespace TORRIVAN.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests and MainFormTests,
    /// which share "serial", never drive serial ports at the same time.
    /// </summary>
    [Collection("serial")]
    public class ConfiguratorTests
    {
        private static ConfiguratorForm Open(MainForm main)
        {
            Click(main, "buttonOpenConfigurator");
            var form = Open<ConfiguratorForm>();
            // Opening the configurator hides the main form; buttonBack shows it again further
            // down.
            Assert.False(main.Visible);
            return form;
        }

        private static int Index(ConfiguratorForm form, string combo)
        {
            return Get<ComboBox>(form, combo).SelectedIndex;
        }

        [Fact]
        public void ShowsBoxSettingsAndSendsChangedOnes()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var main = Connect(box.Path);
                    var form = Open(main);
                    // The expected indices follow the order of the combo names in the second
                    // array, so reordering one array means reordering the other.
                    Assert.Equal(new[] { 1, 0, 1, 1, 2, 1 }, new[] { Index(form, "comboBoxAlarmLevel"), Index(form, "comboBoxStatusLed"),
                        Index(form, "comboBoxFlashFrequency"), Index(form, "comboBoxFlarmErrorBehaviour"),
                        Index(form, "comboBoxFlashDurationStrobe"), Index(form, "comboBoxStrobePosition") });

                    Get<ComboBox>(form, "comboBoxAlarmLevel").SelectedIndex = 2;
                    Get<ComboBox>(form, "comboBoxStrobePosition").SelectedIndex = 0;
                    Click(form, "buttonSend");
                    WaitForMessage("Configurating succesful");
                    // The box's line is matched as a substring, so the whole comma list, order
                    // included, must equal what the form sends after the two changes.
                    WaitFor(() => box.Printed("settings stored: 2,0,1,0,2,0,1"));

                    Click(form, "buttonBack");
                    Assert.True(main.Visible);
                    form = Open(main);
                    // Polled rather than asserted at once, giving the reopened form time to show
                    // the values read back from the box.
                    WaitFor(() => Index(form, "comboBoxAlarmLevel") == 2 && Index(form, "comboBoxStrobePosition") == 0);
                });
            }
        }

        [Fact]
        public void FactoryResetAndTestFlashReachTheBox()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var form = Open(Connect(box.Path));
                    Click(form, "buttonFactoryReset");
                    WaitForMessage("Factory reset succesful");
                    // Both the stored defaults and the box's answer to the following read must
                    // appear before the test goes on.
                    WaitFor(() => box.Printed("settings stored: 1,0,1,0,2,1,1") && box.Printed("answered: 1,0,1,3.2,0,2,1,1"));

                    Click(form, "buttonDemo");
                    WaitForMessage("Flash test runs");
                    WaitFor(() => box.Printed("test flash started"));
                });
            }
        }

        [Fact]
        public void FactoryResetInRecoveryModeOpensThePortOnce()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var form = Open(Connect(box.Path, recoveryMode: true));
                    Click(form, "buttonFactoryReset");
                    WaitForMessage("Factory reset succesful");
                    WaitFor(() => box.Printed("received: a"));
                });
            }
        }

        [Fact]
        public void ConnectedLabelFollowsALostBox()
        {
            using (var box = new Box())
            {
                Run(() =>
                {
                    var main = Connect(box.Path);
                    var form = Open(main);
                    // The connect's own version read ends within half a second of its answer.
                    Thread.Sleep(1000);
                    // From here the port stays open but nothing answers, so the next firmware read
                    // fails.
                    box.Pause();
                    // Run off the test's thread, so the read that now gets no answer does not
                    // block the WaitFor that watches the label.
                    Task.Run(() => Get<ComConnectionManager>(main, "comManager").LoadFirmwareVersion());
                    WaitFor(() => !Get<Label>(form, "labelConnected").Visible);
                });
            }
        }

        [Fact]
        public void LightTypeButtonsHideOrMoveColumns()
        {
            // No box is started; only the layout of the form is checked.
            Run(() =>
            {
                var main = new MainForm();
                ConfiguratorForm Shown()
                {
                    var form = new ConfiguratorForm(main, Get<ComConnectionManager>(main, "comManager"));
                    form.Show();
                    form.Activate();
                    // Waits until the new form is the active one before its buttons are clicked.
                    WaitFor(() => Form.ActiveForm == form);
                    return form;
                }

                var both = Shown();
                Click(both, "buttonStrobeHaubenblitzer");
                Assert.False(Get<Button>(both, "buttonStrobe").Visible);
                Assert.True(Get<ComboBox>(both, "comboBoxAlarmLevel").Visible && Get<ComboBox>(both, "comboBoxStrobePosition").Visible);
                both.Close();

                var canopy = Shown();
                Click(canopy, "buttonHaubenblitzer");
                // These widths and locations are fixed layout values, so moving controls in the
                // designer breaks these assertions.
                Assert.Equal(900, canopy.Width);
                Assert.False(Get<ComboBox>(canopy, "comboBoxStrobePosition").Visible);
                Assert.True(Get<ComboBox>(canopy, "comboBoxAlarmLevel").Visible);
                canopy.Close();

                var strobe = Shown();
                Click(strobe, "buttonStrobe");
                Assert.False(Get<ComboBox>(strobe, "comboBoxAlarmLevel").Visible);
                Assert.Equal(new Point(28, 208), Get<ComboBox>(strobe, "comboBoxStrobePosition").Location);
                Assert.Equal(new Point(205, 208), Get<ComboBox>(strobe, "comboBoxFlashDurationStrobe").Location);
            });
        }

        [Fact]
        public void HelpAsksAndInfoLabelExplainsFlarmFailureMode()
        {
            Run(() =>
            {
                var main = new MainForm();
                var form = new ConfiguratorForm(main, Get<ComConnectionManager>(main, "comManager"));
                form.Show();
                Click(form, "buttonHelp");
                WaitForMessage("Need Help?");
                Click(form, "label_help");
                WaitForMessage("waits for the signal of the FLARM");
            });
        }
    }
}
