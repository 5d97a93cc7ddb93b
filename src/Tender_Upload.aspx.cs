using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace iktató
{
    public partial class Tender_Upload : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
                if (!IsPostBack)
                {
                 
                // Done only on first load so a postback keeps the user's chosen client and
                // labelCim.
                ddlKervenyezo_Szemely.DataBind();
               labelCim.Text = ddlKervenyezo_Szemely.SelectedValue;

            }
              

         
        }
        protected void Feltoltes_Gomb_Click(object sender, EventArgs e)
        {


            // megnézzük, hogy minden szükséges mező ki volt-e töltve
            bool allflagsset = true;

            // A field holding only spaces is not empty here and passes the check.
            switch (txtKerveny_ido.Text)
            {
                case "":
                    allflagsset = false;
                    lblNincsKiiras.Visible = true;
                    break;
                default:
                    lblNincsKiiras.Visible = false;
                    break;
            }

            switch (txtKerveny_Targy.Text)
            {
                case "":
                    allflagsset = false;
                    lblNincsTargy.Visible = true;
                    break;
                default:
                    lblNincsTargy.Visible = false;
                    break;
            }


         
            // ha minden szükséges mező ki volt töltve akkor feltöltjük
            if (allflagsset)
            {
            
                Feltoltes();
            }

            //ha hiányoznak a szükséges adatok, üzenetben figyelmezteti a felhasználót 
            else
            {
                // Each empty field's own label was made visible above; this alert only says data
                // is missing.
                ClientScript.RegisterStartupScript(GetType(), "myalert", "alert('Hiba: Hiányzó adatok');", true);
            }
        }
        protected void Feltoltes()
        {
            // Binding DropDownList1 raises DropDownList1_DataBound, which takes the next serial
            // into txtAzonosito and stores it, so this must run before sql_Feltoltes.Insert reads
            // the identifier.
            DropDownList1.DataBind();

            // ha új partnert vitt be a felhasználó akkor felvesszük a megrendelők közé
            if (chbxUjPartner.Checked)
            {
                sqlMegrendelo.InsertParameters["par_nev"].DefaultValue = txtPartnerNev.Text;
                // The address is stored as one comma-joined string, e.g. "1111,City,Street,5";
                // sql_Feltoltes gets the same string so both records match.
                sqlMegrendelo.InsertParameters["par_cim"].DefaultValue = txtIranyitoszam.Text + "," + txtVaros.Text + "," + txtUtca.Text + "," + txtHazszam.Text;
                // The client key is name plus "/" plus street, so two clients with the same name
                // on the same street get the same key.
                sqlMegrendelo.InsertParameters["par_azonosito"].DefaultValue = txtPartnerNev.Text + "/" + txtUtca.Text;
                sqlMegrendelo.Insert();


                sql_Feltoltes.InsertParameters["par_nev"].DefaultValue = txtPartnerNev.Text;
                sql_Feltoltes.InsertParameters["par_cim"].DefaultValue = txtIranyitoszam.Text + "," + txtVaros.Text + "," + txtUtca.Text + "," + txtHazszam.Text;

                              
            }
            // ha régi partnert válaszolt ki akkor azt használjuk fel
            else if (!chbxUjPartner.Checked)
            {
                // For an existing client the list item's text is the name and its value is the
                // address, the same value shown in labelCim.
                sql_Feltoltes.InsertParameters["par_nev"].DefaultValue = ddlKervenyezo_Szemely.SelectedItem.Text;
                sql_Feltoltes.InsertParameters["par_cim"].DefaultValue = ddlKervenyezo_Szemely.SelectedValue;
            }
        


            sql_Feltoltes.Insert();

            // The alert shows the identifier set while DropDownList1 was bound in this method.
            ClientScript.RegisterStartupScript(GetType(), "myalert", "alert('Az ajánlat azonosítója:" + txtAzonosito.Text + "');", true);
        }

        // ha kész a DropDownList1 lista akkor megnézzük hogy mi a sorszám, megnöveljük és frissítjük
        protected void DropDownList1_DataBound(object sender, EventArgs e)
        {
            // SelectedValue after binding is the first row's value; Convert.ToInt32 throws
            // FormatException if it is not numeric. Example: "41" gives 42, shown as "42/2024" in
            // that year.
            int SorSzam = Convert.ToInt32(DropDownList1.SelectedValue);
            SorSzam++;
            txtAzonosito.Text = SorSzam + "/" + DateTime.Now.Year;


            // The incremented serial is written back at once, on every bind of DropDownList1,
            // whether or not the insert below succeeds.
            SqlSorszam.UpdateParameters["UjSorszam"].DefaultValue = SorSzam.ToString();
            SqlSorszam.Update();
        }

        // ha a drop down nyert értéket  igenre változtatja akkor engedélyezi a project nevet és a terv számot
        protected void ddlNyert_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlNyert.SelectedValue == "Y")
            {
                ddlTervszam.Enabled = true;
                txtProjektNev.Enabled = true;

            }
            else
            {
                ddlTervszam.Enabled = false;
                // Clearing the selection stops a plan number staying set on a bid that is not won.
                ddlTervszam.ClearSelection();
                txtProjektNev.Enabled = false;
            }


        }

        // ha a ddlKervenyezo_Szemely listából kiválaszt valakit akkor a label textjét a partner címére változtatja
        protected void ddlKervenyezo_Szemely_SelectedIndexChanged(object sender, EventArgs e)
        {
                labelCim.Text = ddlKervenyezo_Szemely.SelectedValue;
            

        }




        protected void Feltoltes_CheckedChanged(object sender, EventArgs e)
        {
            // ha az új partner jelölőnégyzet be van pipálva akkor a textboxokat engedélyezi 
            if (chbxUjPartner.Checked)
            {
                // The list and the new-client text boxes are never enabled together, matching the
                // branch taken in Feltoltes.
                ddlKervenyezo_Szemely.Enabled = false;

                txtPartnerNev.Enabled = true;
                txtIranyitoszam.Enabled = true;
                txtVaros.Enabled = true;
                txtUtca.Enabled = true;
                txtHazszam.Enabled = true;
                
            }
            // ha nincs akkor a listboxot engedélyezi és a txtboxokat pedig tiltja
            else if (!chbxUjPartner.Checked)
            {
                ddlKervenyezo_Szemely.Enabled = true;

                txtPartnerNev.Enabled = false;
                txtIranyitoszam.Enabled = false;
                txtVaros.Enabled = false;
                txtUtca.Enabled = false;
                txtHazszam.Enabled = false;

            }           

        }
    }
   
    }
