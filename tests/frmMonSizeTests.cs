/*
 * Drives the monitor size window through its controls, with each test building a fresh form,
 * showing it and disposing it afterwards. Helpers find controls by name and read the height, width
 * and diagonal labels in that order. They also call protected event methods by reflection in place
 * of real key, mouse and help button input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonitorSizeCalculator.Tests {
    // Each test opens the window as Program.Main does and works it through its controls.
    public class frmMonSizeTests: IDisposable {

        private readonly frmMonSize form = new frmMonSize();

        public frmMonSizeTests() {
            // Sets a fixed culture so the expected strings can use a dot as the decimal separator
            // on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
        }

        private T Find<T>(string name) where T: Control {
            // Searches child controls at every depth and takes the first match; a missing name or
            // a different control type makes the test throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string[] Labels() {
            return new[] { Find<Label>("lblScreenHeight").Text, Find<Label>("lblScreenWidth").Text, Find<Label>("lblScreenDiagonal").Text };
        }

        private static void CallProtected(Control control, string method, EventArgs e) {
            // Picks the non-public overload whose single parameter is exactly the argument's
            // runtime type, such as OnKeyDown(KeyEventArgs); if none matches, GetMethod gives null
            // and the call throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void StartShows43At600InInches() {
            // At the start, a height of 600 mm at 4:3 gives 800 mm wide and a 1000 mm diagonal;
            // 600 / 25.4 = 23.62 inches.
            Assert.Equal(new[] { "23.62\"", "31.5\"", "39.37\"" }, Labels());
        }

        [Fact]
        public void FormatSetsTheRatio() {
            Find<RadioButton>("rdbAspR1610").Checked = true;
            // Changing to 16:10 keeps the height: 600 × 16 / 10 = 960 mm wide, which is 37.8
            // inches.
            Assert.Equal(new[] { "23.62\"", "37.8\"", "44.57\"" }, Labels());
            Find<RadioButton>("rdbAspR1609").Checked = true;
            Assert.Equal(new[] { "23.62\"", "42.01\"", "48.19\"" }, Labels());
            Find<RadioButton>("rdbAspR0403").Checked = true;
            Assert.Equal(new[] { "23.62\"", "31.5\"", "39.37\"" }, Labels());
        }

        [Fact]
        public void UnitsSwitchBetweenMillimeterAndInches() {
            Find<RadioButton>("rdbMillimeter").Checked = true;
            Assert.Equal(new[] { "600 mm", "800 mm", "1000 mm" }, Labels());
            Find<RadioButton>("rdbInches").Checked = true;
            Assert.Equal(new[] { "23.62\"", "31.5\"", "39.37\"" }, Labels());
        }

        [Fact]
        public void SizeYSliderSetsTheHeight() {
            Find<RadioButton>("rdbMillimeter").Checked = true;
            TrackBar slider = Find<TrackBar>("trbMonY");
            // One Down key step lowers the slider from 600 to 599.
            CallProtected(slider, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Assert.Equal(599, slider.Value);
            Assert.Equal(new[] { "599 mm", "799 mm", "999 mm" }, Labels());
        }

        [Fact]
        public void HelpShowsTheAboutPictureUntilClickedOrEntered() {
            PictureBox picture = Find<PictureBox>("picAbout");
            CallProtected(form, "OnHelpButtonClicked", new CancelEventArgs());
            Assert.True(picture.Visible);
            CallProtected(picture, "OnClick", EventArgs.Empty);
            Assert.False(picture.Visible);
            CallProtected(form, "OnHelpButtonClicked", new CancelEventArgs());
            CallProtected(picture, "OnMouseEnter", EventArgs.Empty);
            Assert.False(picture.Visible);
        }
    }
}
