/*
 * Stand-in for the Sunny.UI control library, which no package registry here serves. Only the
 * types and members the settings dialog uses, each a thin subclass of the Windows Forms control
 * that does the real work.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>Dialog base: an OK button at the bottom right that closes a modal dialog with OK.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public UIEditForm()
        {
            btnOK.SetBounds(ClientSize.Width - 90, ClientSize.Height - 32, 80, 26); Controls.Add(btnOK);
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>One instance of T a program, made on first use.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        static T current;
        public static T Current => current ?? (current = new T());
    }
}
