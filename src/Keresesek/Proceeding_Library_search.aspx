<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Proceeding_Library_search.aspx.cs" Inherits="iktató.Keresesek.Proceeding_LibrarySearch" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Eljárás könyvtár keresése</title></head>
<body>
<form id="form1" runat="server">
  <p>Eljárás tárgya: <asp:TextBox ID="txtEljarasNev" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Keresés" OnClick="btnSearch_Click" /></p>
  <p><asp:DropDownList ID="ddlEljarasok" runat="server" DataSourceID="sqlEljarasok" DataTextField="targy" DataValueField="azonosito" />
    <asp:Button ID="btnSelect" runat="server" Text="Kiválasztás" OnClick="btnSelect_Click" /></p>
  <asp:GridView ID="grdEljarasKonyvtarak" runat="server" DataSourceID="sqlEljarasKonyvtarak" />
  <asp:SqlDataSource ID="sqlEljarasok" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT azonosito, targy FROM eljarasok WHERE targy LIKE @par_EljarasID ORDER BY targy">
    <SelectParameters><asp:Parameter Name="par_EljarasID" DefaultValue="%" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlEljarasKonyvtarak" runat="server"
    ConnectionString="<%$ ConnectionStrings:iktato %>" ProviderName="<%$ ConnectionStrings:iktato.ProviderName %>"
    SelectCommand="SELECT datum, megjegyzes, eleresi_ut FROM eljaras_konyvtar WHERE eljaras_id = @par_EljarasID ORDER BY datum">
    <SelectParameters><asp:Parameter Name="par_EljarasID" /></SelectParameters>
  </asp:SqlDataSource>
</form>
</body>
</html>
