public partial class admin_xtsz_jzgl_jzgl
{
    protected global::System.Web.UI.WebControls.TextBox ctlci;
    protected global::System.Web.UI.WebControls.TextBox ctlip;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
