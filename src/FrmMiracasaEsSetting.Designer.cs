using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmMiracasaEsSetting
    {
        private void InitializeComponent()
        {
            TabOptions = new TabPage(); TabFilters = new TabPage(); Tab1 = new UITabControl(); Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            TabOptions.Controls.AddRange(new Control[] { LblLogin = new UILabel(), LblUsername = new UILabel(), Username = new UITextBox(), LblPassword = new UILabel(), Password = new UITextBox(),
                LblOptions = new UILabel(), LblPhoneFormat = new UILabel(), PhoneFormat = new UIComboBox(), LblFilterPhoneInitial = new UILabel(), FilterPhoneInitial = new UITextBox(),
                FilterPhoneInitialInfo = new UILabel(), IsSaveOnlyHasPhone = new UICheckBox(), LblInterval = new UILabel(),
                LblIntervalList = new UILabel(), IntervalListMin = new UITextBox(), LblIntervalListDash = new UILabel(), IntervalListMax = new UITextBox(), LblSecond1 = new UILabel(),
                LblIntervalNextPage = new UILabel(), IntervalNextPageMin = new UITextBox(), LblIntervalNextPageDash = new UILabel(), IntervalNextPageMax = new UITextBox(), LblSecond2 = new UILabel(),
                LblIntervalDetail = new UILabel(), IntervalDetailMin = new UITextBox(), LblIntervalDetailDash = new UILabel(), IntervalDetailMax = new UITextBox(), LblSecond3 = new UILabel(),
                BtnReset = new UISymbolButton() });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls = new UILabel(), FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical } });

            LblLogin.SetBounds(10, 10, 300, 20);
            LblUsername.SetBounds(20, 38, 110, 20); Username.SetBounds(135, 35, 200, 23);
            LblPassword.SetBounds(20, 66, 110, 20); Password.SetBounds(135, 63, 200, 23);
            LblOptions.SetBounds(10, 98, 300, 20);
            LblPhoneFormat.Text = "Phone format"; LblPhoneFormat.SetBounds(20, 126, 110, 20); PhoneFormat.SetBounds(135, 123, 200, 23);
            PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            LblFilterPhoneInitial.Text = "Phone initial"; LblFilterPhoneInitial.SetBounds(20, 154, 110, 20); FilterPhoneInitial.SetBounds(135, 151, 200, 23);
            FilterPhoneInitialInfo.SetBounds(135, 177, 300, 20);
            IsSaveOnlyHasPhone.SetBounds(20, 200, 400, 22);
            LblInterval.SetBounds(10, 232, 300, 20);
            LblIntervalList.SetBounds(20, 260, 110, 20); IntervalListMin.SetBounds(135, 257, 60, 23); LblIntervalListDash.Text = "-"; LblIntervalListDash.SetBounds(200, 260, 15, 20); IntervalListMax.SetBounds(220, 257, 60, 23); LblSecond1.SetBounds(285, 260, 150, 20);
            LblIntervalNextPage.SetBounds(20, 288, 110, 20); IntervalNextPageMin.SetBounds(135, 285, 60, 23); LblIntervalNextPageDash.Text = "-"; LblIntervalNextPageDash.SetBounds(200, 288, 15, 20); IntervalNextPageMax.SetBounds(220, 285, 60, 23); LblSecond2.SetBounds(285, 288, 150, 20);
            LblIntervalDetail.SetBounds(20, 316, 110, 20); IntervalDetailMin.SetBounds(135, 313, 60, 23); LblIntervalDetailDash.Text = "-"; LblIntervalDetailDash.SetBounds(200, 316, 15, 20); IntervalDetailMax.SetBounds(220, 313, 60, 23); LblSecond3.SetBounds(285, 316, 150, 20);
            BtnReset.SetBounds(135, 350, 145, 26);
            LblFilterUrls.SetBounds(10, 10, 420, 20); FilterUrls.SetBounds(10, 35, 425, 340);

            Tab1.SetBounds(0, 0, 460, 410); Tab1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ClientSize = new Size(460, 448); Controls.Add(Tab1);
            Load += FrmMiracasaEsSetting_Load; btnOK.Click += btnOK_Click; BtnReset.Click += BtnReset_Click;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged; FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
        }
    }
}
