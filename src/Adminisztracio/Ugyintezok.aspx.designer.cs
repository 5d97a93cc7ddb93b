namespace iktató.Adminisztracio
{
    public partial class Ugyintezok
    {
        protected global::System.Web.UI.WebControls.TextBox txtNevKereses;
        protected global::System.Web.UI.WebControls.Button btnKereses;
        protected global::System.Web.UI.WebControls.TextBox txtNevFeltoltes;
        protected global::System.Web.UI.WebControls.TextBox txtAzonositoFeltoltes;
        protected global::System.Web.UI.WebControls.Button btnFeltoltes;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlUgyintezok;
    }
}
