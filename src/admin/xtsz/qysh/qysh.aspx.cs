/*
 * Admin page that loads the "qiyeyanzheng" config value into a dropdown on first load; the save
 * button only shows a notice and stores nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using publicClass;

public class admin_xtsz_qysh_qysh : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList ctlShenhe;
    protected Button btnSave;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set only on first load, so a postback keeps the user's dropdown choice rather than
        // resetting it to the stored value.
        if (!IsPostBack)
        {
            this.ctlShenhe.SelectedValue = configCmd.getConfigString("qiyeyanzheng");
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        MessageTint.Show(this, "免费版此功能不能使用！");
    }
}
