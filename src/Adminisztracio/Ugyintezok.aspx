<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ugyintezok.aspx.cs" Inherits="iktató.Adminisztracio.Ugyintezok" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Ügyintézők</title></head>
<body>
<form id="form1" runat="server">
  <p>Név: <asp:TextBox ID="txtNevKereses" runat="server" OnTextChanged="txtNevKereses_TextChanged" />
    <asp:Button ID="btnKereses" runat="server" Text="Keresés" /></p>
  <p>Név: <asp:TextBox ID="txtNevFeltoltes" runat="server" />
    Azonosító: <asp:TextBox ID="txtAzonositoFeltoltes" runat="server" />
    <asp:Button ID="btnFeltoltes" runat="server" Text="Feltöltés" OnClick="btnFeltoltes_Click" /></p>
  <asp:GridView ID="GridView1" runat="server" DataSourceID="SqlUgyintezok" />
  <asp:SqlDataSource ID="SqlUgyintezok" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT nev, azonosito FROM ugyintezok WHERE nev LIKE @par_nev ORDER BY nev"
    InsertCommand="INSERT INTO ugyintezok (nev, azonosito) VALUES (@par_nev, @par_azonosito)">
    <SelectParameters><asp:Parameter Name="par_nev" DefaultValue="%" /></SelectParameters>
    <InsertParameters>
      <asp:ControlParameter Name="par_nev" ControlID="txtNevFeltoltes" />
      <asp:ControlParameter Name="par_azonosito" ControlID="txtAzonositoFeltoltes" />
    </InsertParameters>
  </asp:SqlDataSource>
</form>
</body>
</html>
