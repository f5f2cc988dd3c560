/*
 * Lets the current company account view and replace its certificate image. On first load it reads
 * the company record for the inherited userId, selects the review-status dropdown from it and
 * shows either the stored image or an upload prompt. The upload button checks the file extension,
 * saves the file under createhtml with a name built from userId, then stores a URL built the same
 * way in the record and shows the new image.
 */
using System;
using System.Configuration.Provider;
using System.Data.SqlClient;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class qiye_youxiangzj : qiyeBasePage, System.Web.SessionState.IRequiresSessionState {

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

	protected System.Web.UI.HtmlControls.HtmlHead Head1;

	protected top Top1;

	protected qiye_left Qiye_left1;

	protected System.Web.UI.WebControls.DropDownList txtshenhe;

	protected System.Web.UI.WebControls.FileUpload fulogo;

	protected System.Web.UI.WebControls.Button Button4;

	protected System.Web.UI.HtmlControls.HtmlGenericControl ctlimg;

	protected end End1;

	protected System.Web.UI.HtmlControls.HtmlForm form1;

	protected void Page_Load(object sender, System.EventArgs e) {
		// Runs only on the first request, so a postback does not reset the dropdown or replace the
		// image shown after an upload.
		if (!IsPostBack) {
			this.pageload();
		}
	}

	public void pageload() {
		clbPelvitec_rc.BLL.rc_qiye bll = new clbPelvitec_rc.BLL.rc_qiye();
		clbPelvitec_rc.Model.rc_qiye model = bll.GetModel(userId);
		this.txtshenhe.SelectedValue = model.shenhe.ToString();
		// An empty or whitespace-only path shows the prompt text instead of an img tag.
		if (model.zhizhaozp.Trim() == "") {
			this.ctlimg.InnerHtml = "无证件图片请上传!";
		}
		else {
			this.ctlimg.InnerHtml = "<img src=\"" 
						+ model.zhizhaozp + "\" />";
		}
	}

	protected void Button4_Click(object sender, System.EventArgs e) {
		if (this.fulogo.FileName == "") {
			publicClass.MessageTint.Show(this, "请先选择需要上传的gif,jpg格式图片！");
			return;
		}
		string fullName = this.fulogo.FileName;
		string extension;
		string newFileName;
		// Takes the last dot-separated segment, so "a.b.JPG" gives "JPG"; a name with no dot
		// yields the whole name, which then fails the check below.
		extension = fullName.Split('.')[this.fulogo.FileName.Split('.').Length - 1];
		// ToLower makes the check case-insensitive, so "JPG" and "Gif" pass.
		if (extension.ToLower() != "jpg" 
					&& extension.ToLower() != "gif") {
			publicClass.MessageTint.Show(this, "必须是jpg,gif格式！");
			return;
		}
		// The name depends only on userId and extension, so a new upload overwrites the earlier
		// file of the same type. SaveAs needs a file-system path, while the stored value below
		// uses getYuming as a URL prefix.
		newFileName = publicClass.Fuzhu.getAppBaseUrl() 
					+ "createhtml/gongsi_img_" 
					+ userId + "." + extension;
		try {
			this.fulogo.SaveAs(newFileName);
		}
		catch (System.Exception ex) {
			publicClass.MessageTint.Show(this, "上传失败！程序异常：" + ex.Message);
			return;
		}
		// Reached only when SaveAs succeeded, so the record is never changed after a failed save.
		publicClass.MessageTint.Show(this, "证件图片上传成功！");
		clbPelvitec_rc.BLL.rc_qiye bll = new clbPelvitec_rc.BLL.rc_qiye();
		clbPelvitec_rc.Model.rc_qiye model = bll.GetModel(userId);
		model.zhizhaozp = publicClass.Fuzhu.getYuming() 
					+ "createhtml/gongsi_img_" 
					+ userId + "." + extension;
		// Writes back the whole record read two lines earlier, with only zhizhaozp changed.
		bll.Update(model);
		this.ctlimg.InnerHtml = "<img src=\"" 
					+ model.zhizhaozp + "\" />";
	}
}
