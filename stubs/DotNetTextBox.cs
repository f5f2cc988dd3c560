// 替身（stand-in）：DotNetTextBox 富文本编辑器控件，此处为多行 TextBox。
namespace DotNetTextBox
{
    public class WebEditor : System.Web.UI.WebControls.TextBox
    {
        public WebEditor()
        {
            TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
        }
    }
}
