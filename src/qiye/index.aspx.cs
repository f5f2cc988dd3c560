/// <summary>
/// Builds the home page for a logged-in company account, keyed throughout by the base page's
/// userId. On every load, Show fills labels with the account's taocanname, the site's phone
/// numbers, counts of qiuzhi and zhiwei records, and a link to the company's generated page.
/// getQiuzhiList turns a rc_qiuzhi list for the same user into list-item HTML. The update button
/// calls UpdateDate on the user's zhiwei records and then shows a confirmation message.
/// </summary>
public class qiye_index : qiyeBasePage, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected top Top1;
    protected qiye_left Qiye_left1;
    protected System.Web.UI.WebControls.Label ctlleixing;
    protected System.Web.UI.WebControls.Label ctlyifabuzw;
    protected System.Web.UI.WebControls.Label ctlqiuzhixx;
    protected System.Web.UI.WebControls.Label ctllianxifs;
    protected System.Web.UI.WebControls.Button btnUpdate;
    protected System.Web.UI.HtmlControls.HtmlAnchor chakanA;
    protected end End1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        // Page_Load also runs on postbacks, and it runs before button handlers, so the labels are
        // filled from the data as it stood before any click handling.
        this.Show();
    }
    private void Show() {
        clbPelvitec_rc.BLL_kz.rc_siteinfo bll = new clbPelvitec_rc.BLL_kz.rc_siteinfo();
        clbPelvitec_rc.Model.rc_siteinfo model = bll.getModel_Cache();
        clbPelvitec_rc.BLL.rc_qiye bll2 = new clbPelvitec_rc.BLL.rc_qiye();
        clbPelvitec_rc.Model.rc_qiye model2 = bll2.GetModel(this.userId);
        this.ctlleixing.Text = model2.taocanname;
        // Commas become spaces for display, so a stored "111,222" shows as "111 222".
        this.ctllianxifs.Text = model.dianhua.Replace(",", " ");
        // The count is shown followed by the counter suffix "个".
        this.ctlqiuzhixx.Text = new clbPelvitec_rc.BLL_kz.rc_qiye().getQiuzhixxNum(this.userId.ToString()) + "个";
        this.ctlyifabuzw.Text = new clbPelvitec_rc.BLL_kz.rc_qiye().getZhiweiNum(this.userId.ToString()) + "个";
        this.chakanA.HRef = publicClass.Fuzhu.getCreateHtmlUrlbyWeb(model2.id.ToString(), publicClass.Fuzhu.type_gongsi);
    }
    /// <summary>
    /// Returns one li element per row, or an empty string when the table has no rows.
    /// </summary>
    public string getQiuzhiList() {
        System.Data.DataSet ds = new clbPelvitec_rc.BLL_kz.rc_qiuzhi().getList(this.userId.ToString(), "30");
        string strUrl = "";
        string id = "";
        string username = "";
        string zhiweiname = "";
        string jiaoyucd = "";
        string fabu_date = "";
        string gongzuonx = "";
        string text = "";
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
            id = ds.Tables[0].Rows[i]["id"].ToString();
            fabu_date = ds.Tables[0].Rows[i]["fabu_date"].ToString();
            zhiweiname = ds.Tables[0].Rows[i]["zhiweiname"].ToString();
            username = ds.Tables[0].Rows[i]["username"].ToString();
            jiaoyucd = ds.Tables[0].Rows[i]["jiaoyucd"].ToString();
            gongzuonx = ds.Tables[0].Rows[i]["gongzuonx"].ToString();
            // Each row links to a static page whose name is built from the row id, such as
            // createhtml/rencai_42.htm for id 42.
            strUrl = "createhtml/rencai_" + id + ".htm";
            // Values are HTML-encoded before they are concatenated. Splitting on the first space
            // keeps only the part before it, so "X Y" shows as "X".
            text = text + " <li style=\"width: 99%\">  <a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(strUrl) + "\" target=_blank>          <div style=\"width: 70px\">              " + System.Web.HttpUtility.HtmlEncode(fabu_date.Split(' ')[0]) + "</div>          <div style=\"width: 102px\">              " + System.Web.HttpUtility.HtmlEncode(username) + "</div>          <div style=\"width: 70px\">              " + System.Web.HttpUtility.HtmlEncode(jiaoyucd) + "</div>          <div style=\"width: 247px\">              " + System.Web.HttpUtility.HtmlEncode(zhiweiname) + "</div>          <div style=\"width: 52px\">              " + System.Web.HttpUtility.HtmlEncode(gongzuonx) + "年</div> </a></li>";
        }
        return text;
    }
    protected void btnUpdate_Click(object sender, System.EventArgs e) {
        // Because Show already ran in Page_Load, this response's labels do not reflect the update.
        new clbPelvitec_rc.BLL_kz.rc_zhiwei().UpdateDate(this.userId.ToString());
        publicClass.MessageTint.Show(this, "刷新职位成功！");
    }
}
