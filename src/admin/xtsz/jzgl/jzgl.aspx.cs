/*
 * Loads the record with key 1 through the rc_jz business layer on first request and shows its ci
 * and ip values in two text boxes; saving only displays a notice.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using publicClass;
using clbPelvitec_rc.BLL;
using clbPelvitec_rc.Model;
using clbPelvitec_rc.DAL;

public partial class admin_xtsz_jzgl_jzgl : adminBasePage
{
   

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on first load keeps postbacks from overwriting the text boxes.
        if (!IsPostBack)
        {
            Show();
        }
    }
    public void Show()
    {
        clbPelvitec_rc.Model.rc_jz rj = new clbPelvitec_rc.BLL.rc_jz().GetModel(1);
        ctlci.Text = rj.ci.ToString();
        ctlip.Text = rj.ip.ToString();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Nothing is written back; the edited values are ignored.
        MessageTint.Show(this, "免费版此功能不能使用！");
    }
}
