<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Map</title></head>
<body>
  <form id="form1" runat="server">
    <is:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <is:ZoomInToolControl ID="ZoomIn" runat="server" MapControlID="MapControl1" />
    <is:ZoomOutToolControl ID="ZoomOut" runat="server" MapControlID="MapControl1" />
    <is:PanToolControl ID="Pan" runat="server" MapControlID="MapControl1" />
    <is:ViewEntireToolControl ID="ViewEntire" runat="server" MapControlID="MapControl1" />
    <p>Scale: <span id="scale"><%= MapControl1.ViewScale %></span></p>
  </form>
</body>
</html>
