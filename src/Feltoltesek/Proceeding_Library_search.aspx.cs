/*
 * Finds a procedure by name, lets the user pick one, then stores a library entry for it. Search
 * sets the filter of the sqlEljarasok list, and Select copies the chosen ID. The upload should
 * come last, after both of those steps.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace iktató.Feltoltesek
{
    public partial class Proceeding_Library : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSelect_Click(object sender, EventArgs e)
        {
            // The chosen procedure ID is copied into a text box, which the insert reads.
            txtValasztottEljaras.Text = ddlEljarasok.SelectedValue;
        }

        protected void btnFeltoltes_Click(object sender, EventArgs e)
        {
            sqlEljarasKonyvtar.Insert();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The par_EljarasID parameter receives a name pattern here, not an ID. For example,
            // "ab" becomes "%ab%".
            sqlEljarasok.SelectParameters["par_EljarasID"].DefaultValue = "%" + txtEljarasNev.Text + "%";
        }
    }
}
