namespace iktató.Keresesek
{
    public partial class Proceeding_LibrarySearch
    {
        protected global::System.Web.UI.WebControls.TextBox txtEljarasNev;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddlEljarasok;
        protected global::System.Web.UI.WebControls.Button btnSelect;
        protected global::System.Web.UI.WebControls.GridView grdEljarasKonyvtarak;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlEljarasok;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlEljarasKonyvtarak;
    }
}
