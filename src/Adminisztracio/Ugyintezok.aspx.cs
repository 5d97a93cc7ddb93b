/*
 * Filters a list of people by name and adds new entries, both through the SqlUgyintezok data
 * source. Typing in the name box changes the par_nev select filter, and the upload button runs the
 * data source's configured insert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace iktató.Adminisztracio
{
    public partial class Ugyintezok : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void txtNevKereses_TextChanged(object sender, EventArgs e)
        {

            
            if(txtNevKereses.Text != null)
            {
                // The text is wrapped in % signs to make a pattern. For example, "kov" becomes
                // "%kov%", and an empty box gives "%%".
                SqlUgyintezok.SelectParameters["par_nev"].DefaultValue = "%" + txtNevKereses.Text + "%";
            }
            
            
        }

        protected void btnFeltoltes_Click(object sender, EventArgs e)
        {
            SqlUgyintezok.Insert();
        }
    }
}
