/*
 * Tests the configuration dialog opened from the main window. They check which option rows appear
 * for a firmware version, what OK writes to the unit's PS keys, and how out-of-range timeouts are
 * refused.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LandeVia.Tests
{
    public class ConfigurationTests : TestBase
    {
        /// <summary>
        /// Row labels in display order; each firmware version is expected to show a prefix of this
        /// list.
        /// </summary>
        private static readonly string[] Rows = { "lblAudioOut", "lblMicBtn", "lblKeyLock", "lblPrivate", "lblPwrOffTimeout", "lblStreamLockTimeout", "lblAutoConnect", "lblBootMode" };

        private string[] OpenDialog(string firmware, System.Action<ConfigurationForm> answer)
        {
            // The unit starts with keys 0295, 0296, 0297 and 0293 set, so the dialog has values to
            // show and the tests can see which ones OK rewrites.
            torvirioForm form = OpenAndSelect(firmware, "0295=0005\n0296=0078\n0297=000A\n0293=0001\n");
            string[] shown = null;
            Answering(() => Click(form, "btnConfiguration_Click_1"), f =>
            {
                // Visibility is read while the dialog is still open, before the callback closes
                // it.
                shown = Rows.Where(r => Get<Label>(f, r).Visible).ToArray();
                answer((ConfigurationForm)f);
            });
            return shown;
        }

        [Fact]
        public void Configure_ShowsUnitKeysAndOkWritesThem()
        {
            string[] shown = OpenDialog("V01.41.0", f =>
            {
                Assert.False(Get<CheckBox>(f, "cbHeadsetButton").Checked);
                Get<RadioButton>(f, "rbRight").Checked = true;
                Get<CheckBox>(f, "cbHeadsetButton").Checked = true;
                Get<TextBox>(f, "tbPwrOff").Text = "300";
                Click(f, "btnOk_Click");
            });

            // Firmware V01.41.0 shows the first six rows. 300 in the power-off box is stored as
            // hex 012C, while 0297 and 0293 keep their start values.
            Assert.Equal(Rows.Take(6), shown);
            Assert.Equal("0001", Key("0294"));
            Assert.Equal("0004", Key("0295"));
            Assert.Equal("012C", Key("0296"));
            Assert.Equal("000A", Key("0297"));
            Assert.Equal("0001", Key("0293"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MenuConfiguration_OpensDialogOrSaysNoUnit(bool unit)
        {
            torvirioForm form = unit ? OpenAndSelect() : Open();
            Form opened = null;
            Answering(() => Get<ToolStripMenuItem>(form, "tabTORVIRIOConfiguration").PerformClick(), f => { opened = f; f.Close(); });

            Assert.Equal(unit, opened is ConfigurationForm);
            Assert.Equal(unit ? new string[0] : new[] { Text("msgNoCeecoahFound") }, Messages);
        }

        [Theory]
        [InlineData("V01.38.0", 1)]
        [InlineData("V01.30.0", 0)]
        public void Configure_OlderFirmware_ShowsFewerRows(string firmware, int rows)
        {
            string[] shown = OpenDialog(firmware, f => Click(f, "btnExit_Click"));

            // V01.38.0 shows only the first row and V01.30.0 none.
            Assert.Equal(Rows.Take(rows), shown);
        }

        [Theory]
        [InlineData("tbPwrOff", "5000", "confFormErrorPwrOffTimerMsg")]
        [InlineData("tbStreamLockTimeout", "0", "confFormErrorNumStreamLockTimerMsg")]
        public void Configure_TimeoutOutOfRange_IsRefused(string box, string value, string error)
        {
            CancelEventArgs args = new CancelEventArgs();
            string shown = null;
            OpenDialog("V01.41.0", f =>
            {
                TextBox tb = Get<TextBox>(f, box);
                string before = tb.Text;
                tb.Text = value;
                // Calls the private Validating handler through reflection with a shared
                // CancelEventArgs, whose Cancel flag is checked afterwards.
                f.GetType().GetMethod(box + "_Validating", Private).Invoke(f, new object[] { tb, args });
                shown = Get<ErrorProvider>(f, "errorProvider1").GetError(tb);
                // Puts the earlier text back before leaving through Exit.
                tb.Text = before;
                Click(f, "btnExit_Click");
            });

            Assert.True(args.Cancel);
            Assert.Equal(Text(error), shown);
        }
    }
}
