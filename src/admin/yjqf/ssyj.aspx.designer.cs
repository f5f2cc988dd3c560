public partial class EmailSettingsPage
{
    protected global::System.Web.UI.WebControls.TextBox ctlGrTitle;
    protected global::System.Web.UI.WebControls.TextBox ctlGrBody;
    protected global::System.Web.UI.WebControls.TextBox ctlQyTitle;
    protected global::System.Web.UI.WebControls.TextBox ctlQyBody;
}
