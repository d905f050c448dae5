using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmOlxRoSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            Row(TabOptions, 10, (LblLogin = new UILabel(), 200));
            Row(TabOptions, 40, (LblUsername = new UILabel(), 120), (Username = new UITextBox(), 250));
            Row(TabOptions, 70, (LblPassword = new UILabel(), 120), (Password = new UITextBox { UseSystemPasswordChar = true }, 250));
            Row(TabOptions, 110, (LblOptions = new UILabel(), 200));
            Row(TabOptions, 140, (LblPhoneFormat = new UILabel { Text = "Phone format" }, 120),
                (PhoneFormat = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 120));
            PhoneFormat.Items.Add("10");
            Row(TabOptions, 170, (LblFilterPhoneInitial = new UILabel { Text = "Phone prefixes" }, 120), (FilterPhoneInitial = new UITextBox(), 250));
            Row(TabOptions, 200, (FilterPhoneInitialInfo = new UILabel(), 480));
            Row(TabOptions, 230, (IsSaveOnlyHasPhone = new UICheckBox(), 400));
            Row(TabOptions, 270, (LblInterval = new UILabel(), 200));
            Row(TabOptions, 300, (LblIntervalList = new UILabel(), 120), (IntervalListMin = new UITextBox(), 60),
                (uiLabel11 = new UILabel { Text = "-" }, 15), (IntervalListMax = new UITextBox(), 60), (LblSecond1 = new UILabel(), 100));
            Row(TabOptions, 330, (LblIntervalNextPage = new UILabel(), 120), (IntervalNextPageMin = new UITextBox(), 60),
                (uiLabel7 = new UILabel { Text = "-" }, 15), (IntervalNextPageMax = new UITextBox(), 60), (LblSecond2 = new UILabel(), 100));
            Row(TabOptions, 360, (LblIntervalDetail = new UILabel(), 120), (IntervalDetailMin = new UITextBox(), 60),
                (uiLabel1 = new UILabel { Text = "-" }, 15), (IntervalDetailMax = new UITextBox(), 60), (LblSecond3 = new UILabel(), 100));
            Row(TabOptions, 400, (BtnReset = new UISymbolButton(), 160));

            Row(TabFilters, 10, (LblFilterUrls = new UILabel(), 300));
            Row(TabFilters, 40, (FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 380 }, 480));

            ClientSize = new Size(520, 470);
            Controls.Add(Tab1);

            Load += FrmOlxRoSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
        }

        // Places the controls left to right on one row of the page, each with its width.
        private static void Row(Control page, int top, params (Control control, int width)[] cells)
        {
            var left = 10;
            foreach (var (control, width) in cells)
            {
                control.SetBounds(left, top, width, control.Height);
                page.Controls.Add(control);
                left += width + 5;
            }
        }
    }
}
