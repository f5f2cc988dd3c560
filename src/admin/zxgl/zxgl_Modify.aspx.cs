/*
 * Admin page that edits one stored record of the rc_zixun type. On first load it fills the
 * category list and, if the request carries an id, copies that record into the form. On save it
 * checks the title and sort value, shows any errors and stops; otherwise it builds a fresh model
 * from the form, writes it under the same id, regenerates the record's HTML and closes with a
 * success message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DotNetTextBox;
using LTP.Common;
using publicClass;
using clbPelvitec_rc.BLL;
using clbPelvitec_rc.Model;
using clbPelvitec_rc.BLL_kz;
using publicClass.WebControls_kz;

public class admin_zxgl_zxgl_Modify : adminBasePage{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.TextBox txttitle;
    protected System.Web.UI.WebControls.TextBox txtzuozhe;
    protected System.Web.UI.WebControls.DropDownList ctlrc_zixun_lx;
    protected DotNetTextBox.WebEditor txtneirong;
    protected System.Web.UI.WebControls.TextBox txtpr;
    protected System.Web.UI.WebControls.Button btnAdd;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e){               
        if (!Page.IsPostBack){
            // The list must be bound before ShowInfo runs, so that setting SelectedValue finds a
            // matching item.
            bingLx();
            if (Request.Params["id"] != null){

                // Loading only on the first request keeps the values the user typed when the form
                // posts back.
                ShowInfo(Convert.ToInt32(Request.Params["id"].ToString()));
            }
        }
    }
    #region 信息
    /// <summary>
    /// 显示资料
    /// </summary>
    private void ShowInfo(int id){
        clbPelvitec_rc.BLL.rc_zixun bll = new clbPelvitec_rc.BLL.rc_zixun();
        clbPelvitec_rc.Model.rc_zixun model = bll.GetModel(id);

        ctlrc_zixun_lx.SelectedValue = model.zixun_lx_id.ToString();
        txttitle.Text = model.title;
        txtzuozhe.Text = model.zuozhe;
        txtneirong.Text = model.neirong;
        txtpr.Text = model.pr.ToString();

    }
    #endregion

    private void bingLx(){
        clbPelvitec_rc.BLL_kz.rc_zixun_lx bll = new clbPelvitec_rc.BLL_kz.rc_zixun_lx();
        DataSet ds = bll.GetAllList();
        publicClass.WebControls_kz.DropDownList_kz.dataBing(ctlrc_zixun_lx, ds, "name", "id");
    }
    
    #region 按钮事件
    /// <summary>
    /// 按钮添加事件
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e){
        //取得当前管理员名称
        var userCookies = Request.Cookies["pelvitec_rc"];
        string admin = userCookies.Values["admin"];

        clbPelvitec_rc.BLL.rc_admin bll3 = new clbPelvitec_rc.BLL.rc_admin();
        //取得管理员信息
        clbPelvitec_rc.Model.rc_admin model7 = bll3.GetModel(adminId);

        // Messages are appended rather than returned early, so both problems are shown in one
        // prompt; the doubled backslash leaves a literal \n in the text.
        string str_err = "";
        if (txttitle.Text=="")
        {
            str_err += "标题不能为空！\\n";
        }
        if (!PageValidate.IsNumber(txtpr.Text))
        {
            str_err += "排序值必须是数字！\\n";
        }

        if (str_err != "")
        {//错误提示
            MessageTint.Show(this, str_err);
            return;
        }

        int rc_zixun_lx_id = int.Parse(ctlrc_zixun_lx.SelectedValue);
        string rc_zixun_lx_name = ctlrc_zixun_lx.SelectedItem.Text;
        string title = txttitle.Text.Trim();
        // The model is new, not loaded, so the publish date is reset to now on every edit.
        DateTime fabu_date = DateTime.Now;
        string zuozhe = txtzuozhe.Text;
        string neirong = txtneirong.Text;
        int pr = int.Parse(txtpr.Text);
      

        clbPelvitec_rc.Model.rc_zixun model = new clbPelvitec_rc.Model.rc_zixun();        
        model.zixun_lx_id = rc_zixun_lx_id;
        model.zixun_lx_name = rc_zixun_lx_name;
        model.title = title;
        model.fabu_date = fabu_date;
        model.zuozhe = zuozhe;
        model.neirong = neirong;
        model.pr = pr;
        

        clbPelvitec_rc.BLL.rc_zixun bll = new clbPelvitec_rc.BLL.rc_zixun();
        // The id comes from the request again, so the page must still have it; without it this
        // line throws before anything is saved.
        model.id = Convert.ToInt32(Request.Params["id"].ToString());
        bll.Update(model);
        // Runs after Update so the generated HTML reflects the saved values.
        clbPelvitec_rc.BLL_kz.rc_zixun.createUserHtml(model.id);
        publicClass.MessageTint.ShowAndClose(this, "修改资讯成功！", "ok");




    }
    #endregion
}
