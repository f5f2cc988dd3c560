/*
 * Admin page that shows and edits one stored email settings record, the one with id 1, which holds
 * two title/body pairs. On first load the record is read into four text boxes. On save the same
 * record is fetched, its four fields are replaced with the trimmed box text, it is written back,
 * and a confirmation is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using publicClass;
using clbPelvitec_rc.Model;
using clbPelvitec_rc.BLL;



/// <summary>
/// 邮件群发_邮件设置
/// </summary>
public partial class EmailSettingsPage : adminBasePage
{
   protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps postbacks from overwriting the typed text before
        // the save handler reads it.
        if (!IsPostBack)
        {
            loaddata();
        }
    }


   /// <summary>
   /// 加载数据
   /// </summary>
   public void loaddata()
   {
       clbPelvitec_rc.Model.rc_eml_site model = new clbPelvitec_rc.Model.rc_eml_site();
       clbPelvitec_rc.BLL.rc_eml_site bll = new clbPelvitec_rc.BLL.rc_eml_site();
       model = bll.GetModel(1);
       ctlGrTitle.Text = model.gr_title;
       ctlGrBody.Text = model.gr_body;
       ctlQyTitle.Text = model.qy_title;
       ctlQyBody.Text = model.qy_body;
   }

    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
   protected void btnEmailsz_Click(object sender, EventArgs e)
   {
       clbPelvitec_rc.BLL.rc_eml_site bll = new clbPelvitec_rc.BLL.rc_eml_site();
       // Changing the fetched record, instead of building a new model, keeps any other fields of
       // record 1 as they are when Update writes it back.
       clbPelvitec_rc.Model.rc_eml_site model = bll.GetModel(1);
       model.gr_title = ctlGrTitle.Text.Trim();
       model.gr_body = ctlGrBody.Text.Trim();
       model.qy_title = ctlQyTitle.Text.Trim();
       model.qy_body = ctlQyBody.Text.Trim();
       bll.Update(model);
       MessageTint.Show(this, "邮件信息保存成功!");
   }
   
  
   
}
