/*
 * Settings dialog that edits an AppSession's AppSettings. Load copies Session.Cfg into the
 * controls, and OK writes the interval and URL fields back to it. The phone format, checkbox and
 * phone-prefix handlers write their values to Session.Cfg as soon as they run. SdhInit stays false
 * until Load has filled the controls, so the prefix preview is built only after the loaded values
 * are in place. TranslateForm sets every caption from BaseConfig<CT>.Current.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMiracasaEsSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// False while SetCfg fills the controls during Load, so change handlers skip the preview
        /// rebuild. After Load it stays true, including during Reset.
        /// </summary>
        private bool SdhInit = false;

        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListDash;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageDash;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailDash;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmMiracasaEsSetting(AppSession session)
        {
            InitializeComponent();
            // The login fields are shown but can never be edited here.
            LblLogin.Enabled = LblPassword.Enabled = LblUsername.Enabled = Password.Enabled = Username.Enabled = false;
            Session = session;
            TabOptions.BackColor = TabFilters.BackColor = BackColor;
            // Registers the form in App.TranslateForms, then applies the current language once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored at once, without waiting for OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if(SdhInit) SetFilterPhoneInitial();
        }

        private void FrmMiracasaEsSetting_Load(object sender, EventArgs e)
        {
            // SetCfg must run before SdhInit turns true. The explicit call afterwards then builds
            // the preview once from the loaded values.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with fresh defaults. Handlers raised by these assignments write
            // the phone format, prefix and checkbox to Session.Cfg immediately, while intervals
            // and URLs reach it only on OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached, so the debug message shows where an exception happened.
            int s = 0;
            try
            {
                s = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                s = 2;
                var defaults = new AppSettings();
                // Any text that is not an integer is swapped for the default, so the
                // Convert.ToInt32 calls below can parse it. For example, "abc" becomes
                // defaults.IntervalListMin.
                if(!int.TryParse(IntervalListMin.Text, out _)) IntervalListMin.Text = defaults.IntervalListMin.ToString();
                if(!int.TryParse(IntervalListMax.Text, out _)) IntervalListMax.Text = defaults.IntervalListMax.ToString();
                if(!int.TryParse(IntervalNextPageMin.Text, out _)) IntervalNextPageMin.Text = defaults.IntervalNextPageMin.ToString();
                if(!int.TryParse(IntervalNextPageMax.Text, out _)) IntervalNextPageMax.Text = defaults.IntervalNextPageMax.ToString();
                if(!int.TryParse(IntervalDetailMin.Text, out _)) IntervalDetailMin.Text = defaults.IntervalDetailMin.ToString();
                if(!int.TryParse(IntervalDetailMax.Text, out _)) IntervalDetailMax.Text = defaults.IntervalDetailMax.ToString();
                // Drops a single trailing comma: "a.com,b.com," becomes "a.com,b.com". With two
                // trailing commas, one remains.
                if(StringHelper.Right(FilterUrls.Text, 1) == ",") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                s = 3;
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Stamped only if every step above succeeded. After an exception, fields assigned
                // earlier stay written but LastUpdate is not changed.
                Session.LastUpdate = DateTime.Now;
            }
            catch(Exception ex) { App.Debug($"FrmMiracasaEsSetting.btnOK_Click() - Exception; s:{s}, ex:{ex.Message}", "Debug"); }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if(SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // the combo box without a selection.
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial; PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString(); IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString(); IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString(); IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var s = BaseConfig<CT>.Current;
            // The window title and the Options tab share one caption.
            Text = TabOptions.Text = s.Options; TabFilters.Text = s.Filters;
            LblLogin.Text = s.Login; LblUsername.Text = s.Username; LblPassword.Text = s.Password; LblOptions.Text = s.Options; IsSaveOnlyHasPhone.Text = s.IsSaveOnlyHasPhone;
            LblInterval.Text = s.Interval; LblIntervalList.Text = LblIntervalDetail.Text = s.GetDetail; LblIntervalNextPage.Text = s.NextPage;
            LblSecond1.Text = LblSecond2.Text = LblSecond3.Text = s.Seconds;
            LblFilterUrls.Text = s.FilterBlockedUrls; BtnReset.Text = s.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string s = "";
            try
            {
                // Removes every "|" before the prefixes are stored in Session.Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("|", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if(!String.IsNullOrEmpty(PhoneFormat.Text) && !String.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the format between <phone> and </phone> as the prefix for
                    // every preview entry.
                    var phone = StringHelper.GetBetween(PhoneFormat.Text, "<phone>", "</phone>");
                    if(!String.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Worked example: if the phone part is "+34 (" and the text is
                        // "6<phone_next>7", the list becomes "+34 (6) " and "+34 (7) ", joined as
                        // "+34 (6)   :  +34 (7) ".
                        List<string> infos = new List<string>(); var initials = FilterPhoneInitial.Text.Split(new[] { "<phone_next>" }, StringSplitOptions.None);
                        foreach(string initial in initials) infos.Add(phone + initial + ") ");
                        s = String.Join("  :  ", infos);
                    }
                }
            }
            catch(Exception ex) { App.Debug($"FrmMiracasaEsSetting.SetFilterPhoneInitial() - Exception; ex:{ex.Message}", "Debug"); }
            // Runs even after an exception or with empty input. In that case s is "" and the label
            // starts with "  :  " followed by the PhoneInitial caption.
            FilterPhoneInitialInfo.Text = $"{s}  :  {BaseConfig<CT>.Current.PhoneInitial}";
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on explicit disposal, not during
            // finalization.
            if(disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
