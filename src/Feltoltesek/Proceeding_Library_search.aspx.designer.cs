namespace iktató.Feltoltesek
{
    public partial class Proceeding_Library
    {
        protected global::System.Web.UI.WebControls.TextBox txtEljarasNev;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddlEljarasok;
        protected global::System.Web.UI.WebControls.Button btnSelect;
        protected global::System.Web.UI.WebControls.TextBox txtValasztottEljaras;
        protected global::System.Web.UI.WebControls.TextBox txtDatum;
        protected global::System.Web.UI.WebControls.TextBox txtMegjegyzes;
        protected global::System.Web.UI.WebControls.TextBox txtEleresiUt;
        protected global::System.Web.UI.WebControls.Button btnFeltoltes;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlEljarasok;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlEljarasKonyvtar;
    }
}
