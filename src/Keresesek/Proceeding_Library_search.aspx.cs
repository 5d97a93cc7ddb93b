/*
 * Two-step lookup. First, search narrows the procedure list with a name pattern. Then, select
 * filters the library data source by the chosen procedure's exact ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace iktató.Keresesek
{
    public partial class Proceeding_LibrarySearch : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSelect_Click(object sender, EventArgs e)
        {

            // The ID is passed as is, with no % signs, so only that procedure's entries match.
            sqlEljarasKonyvtarak.SelectParameters["par_EljarasID"].DefaultValue = ddlEljarasok.SelectedValue;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            sqlEljarasok.SelectParameters["par_EljarasID"].DefaultValue = "%" + txtEljarasNev.Text + "%";
        }
    }
}
