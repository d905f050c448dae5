// Stand-in for the SunnyUI control library, which no registry serves: each control is its plain
// Windows Forms counterpart, and BaseConfig<T>.Current is one shared instance of T.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public static class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }
}
