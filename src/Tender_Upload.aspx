<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Tender_Upload.aspx.cs" Inherits="iktató.Tender_Upload" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Ajánlat feltöltése</title></head>
<body>
<form id="form1" runat="server">
  <p>Azonosító: <asp:Label ID="txtAzonosito" runat="server" /></p>
  <p>Megrendelő: <asp:DropDownList ID="ddlKervenyezo_Szemely" runat="server" DataSourceID="sqlMegrendelo" DataTextField="nev"
      DataValueField="cim" AutoPostBack="true" OnSelectedIndexChanged="ddlKervenyezo_Szemely_SelectedIndexChanged" />
    Cím: <asp:Label ID="labelCim" runat="server" /></p>
  <p><asp:CheckBox ID="chbxUjPartner" runat="server" Text="Új partner" AutoPostBack="true" OnCheckedChanged="Feltoltes_CheckedChanged" />
    Név: <asp:TextBox ID="txtPartnerNev" runat="server" Enabled="false" />
    Irányítószám: <asp:TextBox ID="txtIranyitoszam" runat="server" Enabled="false" />
    Város: <asp:TextBox ID="txtVaros" runat="server" Enabled="false" />
    Utca: <asp:TextBox ID="txtUtca" runat="server" Enabled="false" />
    Házszám: <asp:TextBox ID="txtHazszam" runat="server" Enabled="false" /></p>
  <p>Ügyintéző: <asp:DropDownList ID="ddlUgyintezo" runat="server" DataSourceID="sqlUgyintezok" DataTextField="nev" DataValueField="azonosito" /></p>
  <p>Kiírás ideje: <asp:TextBox ID="txtKerveny_ido" runat="server" />
    <asp:Label ID="lblNincsKiiras" runat="server" Text="Adja meg a kiírás idejét!" Visible="false" /></p>
  <p>Tárgy: <asp:TextBox ID="txtKerveny_Targy" runat="server" />
    <asp:Label ID="lblNincsTargy" runat="server" Text="Adja meg a tárgyat!" Visible="false" /></p>
  <p>Megjegyzés: <asp:TextBox ID="txt_Megjegyzes" runat="server" /></p>
  <p>Határidő: <asp:TextBox ID="txtHatarido" runat="server" /></p>
  <p>Beadva: <asp:DropDownList ID="ddlBeadva" runat="server"><asp:ListItem>N</asp:ListItem><asp:ListItem>Y</asp:ListItem></asp:DropDownList>
    Nyert: <asp:DropDownList ID="ddlNyert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNyert_SelectedIndexChanged">
      <asp:ListItem>N</asp:ListItem><asp:ListItem>Y</asp:ListItem></asp:DropDownList></p>
  <p>Tervszám: <asp:DropDownList ID="ddlTervszam" runat="server" DataSourceID="sqlSzerzodesek" DataTextField="tervszam"
      AppendDataBoundItems="true" Enabled="false"><asp:ListItem Value="" /></asp:DropDownList>
    Projekt neve: <asp:TextBox ID="txtProjektNev" runat="server" Enabled="false" /></p>
  <asp:Button ID="Feltoltes_Gomb" runat="server" Text="Feltöltés" OnClick="Feltoltes_Gomb_Click" />
  <asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="SqlSorszam" DataValueField="sorszam" Visible="false"
    OnDataBound="DropDownList1_DataBound" />
  <asp:SqlDataSource ID="sql_Feltoltes" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    InsertCommand="INSERT INTO eljarasok (azonosito, nev, cim, ugyintezo, kiiras_ido, targy, megjegyzes, hatarido, beadva, nyert, tervszam, projekt_nev)
      VALUES (@par_azonosito, @par_nev, @par_cim, @par_ugyintezo, @par_kiiras_ido, @par_targy, @par_megjegyzes, @par_hatarido,
      @par_beadva, @par_nyert, NULLIF(@par_tervszam, ''), @par_projekt_nev)">
    <InsertParameters>
      <asp:ControlParameter Name="par_azonosito" ControlID="txtAzonosito" PropertyName="Text" />
      <asp:Parameter Name="par_nev" />
      <asp:Parameter Name="par_cim" />
      <asp:ControlParameter Name="par_ugyintezo" ControlID="ddlUgyintezo" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="par_kiiras_ido" ControlID="txtKerveny_ido" />
      <asp:ControlParameter Name="par_targy" ControlID="txtKerveny_Targy" />
      <asp:ControlParameter Name="par_megjegyzes" ControlID="txt_Megjegyzes" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="par_hatarido" ControlID="txtHatarido" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="par_beadva" ControlID="ddlBeadva" />
      <asp:ControlParameter Name="par_nyert" ControlID="ddlNyert" />
      <asp:ControlParameter Name="par_tervszam" ControlID="ddlTervszam" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="par_projekt_nev" ControlID="txtProjektNev" ConvertEmptyStringToNull="false" />
    </InsertParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="SqlSorszam" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="UPDATE sorszam SET sorszam = sorszam + 1 RETURNING sorszam - 1 AS sorszam"
    UpdateCommand="UPDATE sorszam SET sorszam = GREATEST(sorszam, @UjSorszam)">
    <UpdateParameters><asp:Parameter Name="UjSorszam" Type="Int32" /></UpdateParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlMegrendelo" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT nev, cim FROM megrendelok ORDER BY nev"
    InsertCommand="INSERT INTO megrendelok (nev, cim, azonosito) VALUES (@par_nev, @par_cim, @par_azonosito)">
    <InsertParameters>
      <asp:Parameter Name="par_nev" /><asp:Parameter Name="par_cim" /><asp:Parameter Name="par_azonosito" />
    </InsertParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlUgyintezok" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT nev, azonosito FROM ugyintezok ORDER BY nev" />
  <asp:SqlDataSource ID="sqlSzerzodesek" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT tervszam FROM szerzodesek ORDER BY tervszam" />
</form>
</body>
</html>
