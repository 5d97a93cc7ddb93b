<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Proceeding_Library_search.aspx.cs" Inherits="iktató.Feltoltesek.Proceeding_Library" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Eljárás könyvtár feltöltése</title></head>
<body>
<form id="form1" runat="server">
  <p>Eljárás tárgya: <asp:TextBox ID="txtEljarasNev" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Keresés" OnClick="btnSearch_Click" /></p>
  <p><asp:DropDownList ID="ddlEljarasok" runat="server" DataSourceID="sqlEljarasok" DataTextField="targy" DataValueField="azonosito" />
    <asp:Button ID="btnSelect" runat="server" Text="Kiválasztás" OnClick="btnSelect_Click" /></p>
  <p>Eljárás: <asp:TextBox ID="txtValasztottEljaras" runat="server" />
    Dátum: <asp:TextBox ID="txtDatum" runat="server" />
    Megjegyzés: <asp:TextBox ID="txtMegjegyzes" runat="server" />
    Elérési út: <asp:TextBox ID="txtEleresiUt" runat="server" />
    <asp:Button ID="btnFeltoltes" runat="server" Text="Feltöltés" OnClick="btnFeltoltes_Click" /></p>
  <asp:SqlDataSource ID="sqlEljarasok" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT azonosito, targy FROM eljarasok WHERE targy LIKE @par_EljarasID ORDER BY targy">
    <SelectParameters><asp:Parameter Name="par_EljarasID" DefaultValue="%" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlEljarasKonyvtar" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    InsertCommand="INSERT INTO eljaras_konyvtar (eljaras_id, datum, megjegyzes, eleresi_ut) VALUES (@par_EljarasID, @par_datum, @par_megjegyzes, @par_eleresi_ut)">
    <InsertParameters>
      <asp:ControlParameter Name="par_EljarasID" ControlID="txtValasztottEljaras" />
      <asp:ControlParameter Name="par_datum" ControlID="txtDatum" />
      <asp:ControlParameter Name="par_megjegyzes" ControlID="txtMegjegyzes" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="par_eleresi_ut" ControlID="txtEleresiUt" />
    </InsertParameters>
  </asp:SqlDataSource>
</form>
</body>
</html>
