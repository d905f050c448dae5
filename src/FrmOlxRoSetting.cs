/*
 * Settings dialog that loads an application configuration into its controls, writes some edits
 * straight back into the session's configuration, and shows a preview built from the phone format
 * and the phone-prefix filter. The Load handler fills the controls and only then sets SdhInit, so
 * change handlers that fire during that fill skip the preview refresh. The reset button refills
 * the controls from a fresh AppSettings, and the form registers itself so its labels can be
 * translated again later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmOlxRoSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object the change handlers modify in place; there is no
        /// separate apply step in this form.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until the controls have been filled from Cfg in Load; it gates the preview
        /// refresh in the change handlers.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmOlxRoSetting(AppSession session)
        {
            // Must run first, since the control fields used below stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            Session = session;

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Registering before the first translation lets later translation passes reach this
            // form as well.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected format is written into Cfg as soon as it changes, including while
            // SetCfg is filling the form.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (this.SdhInit) SetFilterPhoneInitial();
        }

        private void FrmOlxRoSetting_Load(object sender, EventArgs e)
        {
            // SetCfg runs with SdhInit still false, so text and selection changes it triggers do
            // not rebuild the preview or rewrite the filter from half-filled controls.
            SetCfg(Session.Cfg);

            this.SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only refills the controls; fields without a change handler here, such as the
            // intervals, credentials and URL filter, are not copied into Session.Cfg by this
            // method.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            // đăng nhập
            Username.Text = cfg.Username;
            // An empty or null stored password is shown as an empty box and is never passed to
            // decryption.
            Password.Text = string.IsNullOrEmpty(cfg.Password)
                ? ""
                : cfg.Password.DecryptRSA("PlgObsalinOlxRo");

            // tùy chọn
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // A format that is not one of the list's items gives an index of -1 from
            // FindStringExact.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var trans = Sunny.UI.BaseConfig<CT>.Current;

            this.Text = trans.Options;

            TabOptions.Text = trans.Options;
            TabFilters.Text = trans.Filters;

            LblLogin.Text = trans.Login;
            LblUsername.Text = trans.Username;
            LblPassword.Text = trans.Password;
            LblOptions.Text = trans.Options;
            IsSaveOnlyHasPhone.Text = trans.IsSaveOnlyHasPhone;
            LblInterval.Text = trans.Interval;
            LblIntervalList.Text = trans.GetList;
            LblIntervalNextPage.Text = trans.NextPage;
            LblIntervalDetail.Text = trans.GetDetail;
            LblSecond1.Text = trans.Seconds;
            LblSecond2.Text = trans.Seconds;
            LblSecond3.Text = trans.Seconds;
            LblFilterUrls.Text = trans.FilterBlockedUrls;
            BtnReset.Text = trans.ResetDefault;
        }

        /// <summary>
        /// Rebuilds the preview label from the current phone format and prefix filter, and saves
        /// the prefix text without hyphens into Cfg.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var fmtString = "";

            try
            {
                // Hyphens are stripped before saving, so an entry of "12-3" is stored as "123".
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("-", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // With either box empty, no prefix is built and the label shows only the
                // translated suffix.
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {

                    // Takes the text in the format between the two marker strings, which becomes
                    // the lead of each preview entry.
                    var fmt = StringHelper.GetBetween(PhoneFormat.Text, "+84", "Ҷ");

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // For example "123、45" gives the items "123" and "45", each becoming fmt,
                        // the item, then the fixed suffix, and the entries are joined with the
                        // fixed separator.
                        var arr = FilterPhoneInitial.Text.Split("、", StringSplitOptions.None);

                        var list = new List<string>();
                        foreach (var item in arr)
                        {
                            list.Add(fmt + item + "痎痎");
                        }
                        fmtString = string.Join("怯怣", list);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is only logged; fmtString is assigned only after the loop completes,
                // so the label then shows just the suffix.
                App.Debug("Có lỗi: " + ex.Message, "SetFilterPhoneInitial");
            }

            FilterPhoneInitialInfo.Text = fmtString + " " + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
