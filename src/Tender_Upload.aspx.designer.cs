namespace iktató
{
    public partial class Tender_Upload
    {
        protected global::System.Web.UI.WebControls.Label txtAzonosito;
        protected global::System.Web.UI.WebControls.DropDownList ddlKervenyezo_Szemely;
        protected global::System.Web.UI.WebControls.Label labelCim;
        protected global::System.Web.UI.WebControls.CheckBox chbxUjPartner;
        protected global::System.Web.UI.WebControls.TextBox txtPartnerNev;
        protected global::System.Web.UI.WebControls.TextBox txtIranyitoszam;
        protected global::System.Web.UI.WebControls.TextBox txtVaros;
        protected global::System.Web.UI.WebControls.TextBox txtUtca;
        protected global::System.Web.UI.WebControls.TextBox txtHazszam;
        protected global::System.Web.UI.WebControls.DropDownList ddlUgyintezo;
        protected global::System.Web.UI.WebControls.TextBox txtKerveny_ido;
        protected global::System.Web.UI.WebControls.Label lblNincsKiiras;
        protected global::System.Web.UI.WebControls.TextBox txtKerveny_Targy;
        protected global::System.Web.UI.WebControls.Label lblNincsTargy;
        protected global::System.Web.UI.WebControls.TextBox txt_Megjegyzes;
        protected global::System.Web.UI.WebControls.TextBox txtHatarido;
        protected global::System.Web.UI.WebControls.DropDownList ddlBeadva;
        protected global::System.Web.UI.WebControls.DropDownList ddlNyert;
        protected global::System.Web.UI.WebControls.DropDownList ddlTervszam;
        protected global::System.Web.UI.WebControls.TextBox txtProjektNev;
        protected global::System.Web.UI.WebControls.Button Feltoltes_Gomb;
        protected global::System.Web.UI.WebControls.SqlDataSource sql_Feltoltes;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlSorszam;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlMegrendelo;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlUgyintezok;
        protected global::System.Web.UI.WebControls.SqlDataSource sqlSzerzodesek;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    }
}
