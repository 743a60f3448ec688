/*
 * Drives EditOnline forms directly against a product allowing 1 to 12.6 V with 2 decimals and 0.1
 * to 5.5 A with 3 decimals. Open shows a form and pumps its messages, the helpers read, fill and
 * click controls by name, and SaveShowsMessage tells whether Save was refused with a message. The
 * tests expect values cut to their decimals on Save, and refused input or Cancel to leave step and
 * form unchanged.
 */
using System.Windows.Forms;
using Program_Software;
using Xunit;

// Windows Forms under Mono is not safe for forms made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class EditOnlineTests
    {
        private readonly Product p = new Product
        {
            SpecVolt = 12, RemainderVolt = 0.6, SpecCurr = 5, RemainderCurr = 0.5,
            MinVolt = 1, MinCurr = 0.1, VoltPoint = 2, CurrPoint = 3
        };

        private static EditOnline Open(EditOnline form)
        {
            form.Show();
            // DoEvents lets the shown form handle its pending messages before the test reads or
            // fills its controls.
            Application.DoEvents();
            return form;
        }

        private static string Text(Form form, string name)
        {
            // Controls are found by Name among the form's direct children; an unknown name gives
            // null and the read throws.
            return form.Controls[name].Text;
        }

        private static void Fill(Form form, string time, string unit, string volt, string curr)
        {
            form.Controls["txtTime"].Text = time;
            form.Controls["cmbUnit"].Text = unit;
            form.Controls["txtVolt"].Text = volt;
            form.Controls["txtCurr"].Text = curr;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        /// <summary>
        /// Clicks Save, closes the message box that a refusal shows and tells whether one was shown.
        /// </summary>
        private static bool SaveShowsMessage(Form form)
        {
            bool shown = false;
            // Clicking Save blocks while the message is open, so a 50 ms timer on the same thread
            // looks for a modal form, notes it, stops itself and closes it, which lets Click
            // return.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        shown = true;
                        timer.Stop();
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Click(form, "btnSave");
            // If no modal form appeared, the timer is still running here and Dispose stops it.
            timer.Dispose();
            return shown;
        }

        private static OnlineTestSetting Step(double time, string unit, double volt, double curr)
        {
            return new OnlineTestSetting { TimeValue = time, TimeUnit = unit, Volt = volt, Curr = curr };
        }

        [Fact]
        public void NewStepOpensWithDefaultsAndSavesTruncatedValues()
        {
            EditOnline form = Open(new EditOnline(this.p));
            Assert.Equal(new[] { "1", "sec", "1.00", "0.100" },
                new[] { Text(form, "txtTime"), Text(form, "cmbUnit"), Text(form, "txtVolt"), Text(form, "txtCurr") });
            Assert.Equal("( 1 ~ 12.6V )", Text(form, "lbVolt"));
            Assert.Equal("( 0.1 ~ 5.5A )", Text(form, "lbCurr"));

            Fill(form, "1.59", "min", "12.345", "0.1239");
            // Values are expected to be cut, not rounded: 1.59 min keeps one decimal as 1.5,
            // 12.345 V keeps VoltPoint 2 as 12.34 and 0.1239 A keeps CurrPoint 3 as 0.123.
            Assert.False(SaveShowsMessage(form));

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);
            Assert.Equal(new object[] { 1.5, "min", 12.34, 0.123 },
                new object[] { form.ots.TimeValue, form.ots.TimeUnit, form.ots.Volt, form.ots.Curr });
        }

        [Fact]
        public void EditSavesIntoTheSameStepAndCancelLeavesIt()
        {
            OnlineTestSetting ots = Step(2, "hr", 5.5, 1.25);
            EditOnline cancelled = Open(new EditOnline(this.p, ots));
            Assert.Equal(new[] { "2", "hr", "5.50", "1.250" },
                new[] { Text(cancelled, "txtTime"), Text(cancelled, "cmbUnit"), Text(cancelled, "txtVolt"), Text(cancelled, "txtCurr") });
            Fill(cancelled, "3", "sec", "6", "2");
            Click(cancelled, "btnCancel");
            Assert.Equal(DialogResult.Cancel, cancelled.DialogResult);
            Assert.Equal(new object[] { 2.0, "hr", 5.5, 1.25 }, new object[] { ots.TimeValue, ots.TimeUnit, ots.Volt, ots.Curr });

            EditOnline saved = Open(new EditOnline(this.p, ots));
            Fill(saved, "3", "sec", "6", "2");
            Assert.False(SaveShowsMessage(saved));
            // Save writes into the very object passed to the constructor, not a new one.
            Assert.Same(ots, saved.ots);
            Assert.Equal(new object[] { 3.0, "sec", 6.0, 2.0 }, new object[] { ots.TimeValue, ots.TimeUnit, ots.Volt, ots.Curr });
        }

        /// <summary>
        /// Each row breaks one bound while the others stay inside: time above 20000 or below 0.1
        /// seconds, volt above 12.6 or below 1, current above 5.5 or below 0.1.
        /// </summary>
        [Theory]
        [InlineData("20000.01", "5", "1")]
        [InlineData("0.09", "5", "1")]
        [InlineData("1", "12.61", "1")]
        [InlineData("1", "0.99", "1")]
        [InlineData("1", "5", "5.51")]
        [InlineData("1", "5", "0.09")]
        public void ValueOutOfRangeIsRefusedAndChangesNothing(string time, string volt, string curr)
        {
            OnlineTestSetting ots = Step(2, "hr", 5.5, 1.25);
            EditOnline form = Open(new EditOnline(this.p, ots));
            Fill(form, time, "sec", volt, curr);

            Assert.True(SaveShowsMessage(form));

            Assert.True(form.Visible);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal(new object[] { 2.0, "hr", 5.5, 1.25 }, new object[] { ots.TimeValue, ots.TimeUnit, ots.Volt, ots.Curr });
            form.Close();
        }

        [Fact]
        public void BoundsAndRealLimitsAreAllowed()
        {
            // Upper bounds are spec plus remainder, 10 + 0.5 and 2 + 0.25; with MinVolt and
            // MinCurr unset, 0 V and 0 A are expected to pass.
            Product limits = new Product { SpecVolt = 10, RemainderVolt = 0.5, SpecCurr = 2, RemainderCurr = 0.25, VoltPoint = 2, CurrPoint = 2 };
            Assert.Equal(10.5, limits.RealVolt);
            Assert.Equal(2.25, limits.RealCurr);

            EditOnline high = Open(new EditOnline(limits));
            Fill(high, "20000", "sec", "10.5", "2.25");
            Assert.False(SaveShowsMessage(high));
            Assert.Equal(new[] { 20000, 10.5, 2.25 }, new[] { high.ots.TimeValue, high.ots.Volt, high.ots.Curr });

            EditOnline low = Open(new EditOnline(limits));
            Fill(low, "0.1", "sec", "0", "0");
            Assert.False(SaveShowsMessage(low));
            Assert.Equal(new[] { 0.1, 0, 0 }, new[] { low.ots.TimeValue, low.ots.Volt, low.ots.Curr });
        }

        [Fact]
        public void TextThatIsNoNumberFallsBack()
        {
            EditOnline form = Open(new EditOnline(this.p));
            // Text that is no number is expected to be replaced at once, empty time by 0.1 and
            // empty volt or x by 0, and 0 V is then below MinVolt 1, so Save is refused.
            Fill(form, "", "sec", "", "x");

            Assert.Equal(new[] { "0.1", "0", "0" }, new[] { Text(form, "txtTime"), Text(form, "txtVolt"), Text(form, "txtCurr") });
            Assert.True(SaveShowsMessage(form));
            form.Close();
        }

        [Fact]
        public void TruncationKeepsValuesThatAreAlreadyAtTheirDecimals()
        {
            EditOnline form = Open(new EditOnline(this.p));
            // These must come out exactly; cutting after multiplying in binary floating point
            // would fail, since 4.35 × 100 gives 434.99999999999994.
            Fill(form, "0.7", "sec", "4.35", "0.29");
            Assert.False(SaveShowsMessage(form));

            Assert.Equal(new[] { 0.7, 4.35, 0.29 }, new[] { form.ots.TimeValue, form.ots.Volt, form.ots.Curr });
        }
    }
}
