/*
 * Drives the settings dialog through its private controls, read by reflection, and checks what
 * reaches the session's AppSettings. Several tests open the form with Show so its Load handler
 * fills the controls first. Each test builds a fresh session, but the CT captions are one shared
 * instance, so a test that changes one puts it back. Most values are saved on OK, while a few
 * controls write as they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Field names of the six interval boxes in the order list, next page, detail, each min
        /// then max; assertions compare values in this order.
        /// </summary>
        static readonly string[] Intervals = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };

        /// <summary>A private or protected control of the dialog, by its field name.</summary>
        static T Ctl<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Show raises the Load event that the designer wires up, and the tests read the controls
        /// only after it has run.
        /// </summary>
        static FrmMiracasaEsSetting Open(AppSession session) { var f = new FrmMiracasaEsSetting(session); f.Show(); return f; }

        /// <summary>
        /// Without settings passed in, the session gets a fresh AppSettings holding its defaults.
        /// </summary>
        static AppSession Session(AppSettings cfg = null) => new AppSession("t", "Test", cfg ?? new AppSettings());

        [Fact]
        public void OpenShowsTheSessionSettings()
        {
            var cfg = new AppSettings { FilterPhoneInitial = "6", IsSaveOnlyHasPhone = true, IntervalListMin = 11, IntervalListMax = 12, IntervalNextPageMin = 13,
                IntervalNextPageMax = 14, IntervalDetailMin = 15, IntervalDetailMax = 16, FilterUrls = "a.com,b.com" };
            using(var f = Open(Session(cfg)))
            {
                Assert.Equal("6", Ctl<TextBox>(f, "FilterPhoneInitial").Text);
                Assert.True(Ctl<CheckBox>(f, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal(new[] { "11", "12", "13", "14", "15", "16" }, Intervals.Select(n => Ctl<TextBox>(f, n).Text));
                Assert.Equal("a.com,b.com", Ctl<TextBox>(f, "FilterUrls").Text);
                Assert.Equal(0, Ctl<ComboBox>(f, "PhoneFormat").SelectedIndex);
                Assert.False(Ctl<TextBox>(f, "Username").Enabled || Ctl<TextBox>(f, "Password").Enabled);
            }
        }

        [Fact]
        public void OkSavesEveryBoxWithDefaultsForEmptyOrNonNumberIntervals()
        {
            // LastUpdate starts at MinValue so the final assertion proves that OK stamped it.
            var s = Session(new AppSettings { IntervalNextPageMin = 30, IntervalDetailMax = 30 }); s.LastUpdate = DateTime.MinValue;
            using(var f = Open(s))
            {
                // Emptying every box first leaves text only in the two boxes set below.
                foreach(var n in Intervals) Ctl<TextBox>(f, n).Text = "";
                Ctl<TextBox>(f, "IntervalListMin").Text = "7";
                Ctl<TextBox>(f, "IntervalNextPageMin").Text = "x";
                Ctl<TextBox>(f, "FilterUrls").Text = "a.com,,";
                Ctl<CheckBox>(f, "IsSaveOnlyHasPhone").Checked = true;
                Ctl<Button>(f, "btnOK").PerformClick();
                var c = s.Cfg;
                // Traced: list min "7" is kept; the empty maxima fall back to 5 and the empty
                // minima to 1, and the non-number "x" also becomes 1, replacing the session's 30.
                Assert.Equal(new[] { 7, 5, 1, 5, 1, 5 }, new[] { c.IntervalListMin, c.IntervalListMax, c.IntervalNextPageMin, c.IntervalNextPageMax, c.IntervalDetailMin, c.IntervalDetailMax });
                // The test expects "a.com,," to be saved with one trailing comma fewer.
                Assert.Equal("a.com,", c.FilterUrls);
                Assert.True(c.IsSaveOnlyHasPhone);
                Assert.NotEqual(DateTime.MinValue, s.LastUpdate);
            }
        }

        [Fact]
        public void ResetShowsDefaultsAndSavesThemOnlyOnOk()
        {
            var s = Session(new AppSettings { IntervalListMin = 30, FilterUrls = "a.com" });
            using(var f = Open(s))
            {
                // Reset refills the controls with defaults, here 1 and an empty URL list, while
                // the session keeps 30 and "a.com" until OK is clicked.
                Ctl<Button>(f, "BtnReset").PerformClick();
                Assert.Equal("1", Ctl<TextBox>(f, "IntervalListMin").Text);
                Assert.Equal("", Ctl<TextBox>(f, "FilterUrls").Text);
                Assert.Equal(30, s.Cfg.IntervalListMin);
                Assert.Equal("a.com", s.Cfg.FilterUrls);
                Ctl<Button>(f, "btnOK").PerformClick();
                Assert.Equal(1, s.Cfg.IntervalListMin);
                Assert.Equal("", s.Cfg.FilterUrls);
            }
        }

        [Fact]
        public void PhoneInitialFilterDropsBarsAndListsEachPart()
        {
            var s = Session(new AppSettings { FilterPhoneInitial = "9" });
            using(var f = new FrmMiracasaEsSetting(s))
            {
                var box = Ctl<TextBox>(f, "FilterPhoneInitial");
                // The form is not shown yet, so the session must keep "9": the handler writes
                // nothing before the form has loaded.
                box.Text = "1|2";
                Assert.Equal("9", s.Cfg.FilterPhoneInitial);
                f.Show();
                var format = Ctl<ComboBox>(f, "PhoneFormat");
                // Items.Add returns the new item's index, so this selects the added format and
                // fires its change handler.
                format.SelectedIndex = format.Items.Add("+<phone>34 (</phone>x");
                box.Text = "6|<phone_next>7";
                // The bar is stripped from the box itself, and the stripped text goes straight to
                // the session.
                Assert.Equal("6<phone_next>7", box.Text);
                Assert.Equal("6<phone_next>7", s.Cfg.FilterPhoneInitial);
                // The label is expected to hold one entry for 6 and one for 7, each shaped by the
                // selected format, then the PhoneInitial caption.
                Assert.Equal($"34 (6)   :  34 (7)   :  {BaseConfig<CT>.Current.PhoneInitial}", Ctl<Label>(f, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void SaveOnlyWithPhoneAndPhoneFormatWriteAtOnce()
        {
            var s = Session();
            using(var f = Open(s))
            {
                // No OK click follows, so both changes must reach the session as they happen.
                Ctl<CheckBox>(f, "IsSaveOnlyHasPhone").Checked = true;
                var format = Ctl<ComboBox>(f, "PhoneFormat");
                format.SelectedIndex = format.Items.Add("<phone>0</phone>");
                Assert.True(s.Cfg.IsSaveOnlyHasPhone);
                Assert.Equal("<phone>0</phone>", s.Cfg.PhoneFormat);
            }
        }

        [Fact]
        public void TranslateFormShowsTheCurrentCaptions()
        {
            // The old caption is kept so that the finally block can restore the shared instance
            // for other tests.
            var ct = BaseConfig<CT>.Current; var options = ct.Options;
            using(var f = new FrmMiracasaEsSetting(Session()))
            {
                // Constructing the form alone registers it for language changes; no Show is
                // needed.
                Assert.Contains(f, App.TranslateForms);
                Assert.Equal(ct.FilterBlockedUrls, Ctl<Label>(f, "LblFilterUrls").Text);
                try
                {
                    // TranslateForm reapplies the current captions, and the Options caption is
                    // expected as both the window title and the tab text.
                    ct.Options = "Opciones"; f.TranslateForm();
                    Assert.Equal("Opciones", f.Text);
                    Assert.Equal("Opciones", Ctl<TabPage>(f, "TabOptions").Text);
                }
                finally { ct.Options = options; }
            }
        }

        [Fact]
        public void SetDataReplacesResultsAndLogs()
        {
            // Seeding one result and an old timestamp shows that SetData replaces the list rather
            // than appending to it, and that it stamps the time.
            var s = Session(); s.Results.Add(new Lead()); s.LastUpdate = DateTime.MinValue;
            var results = new List<Lead>(); var logs = new List<Log>();
            s.SetData(results, logs);
            // Same rather than Equal: the session keeps the very lists that were passed in.
            Assert.Same(results, s.Results);
            Assert.Same(logs, s.Logs);
            Assert.NotEqual(DateTime.MinValue, s.LastUpdate);
        }
    }
}
