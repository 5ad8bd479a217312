<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Map with overview and legend</title></head>
<body>
  <form id="form1" runat="server">
    <is:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <is:OverviewControl ID="Overview" runat="server" MapControlID="MapControl1" ImageHandlerEnabled="true" Width="200px" Height="150px" />
    <is:LegendControl ID="Legend" runat="server" MapControlID="MapControl1" Width="200px" />
    <p>Centre: <span id="center"><%= MapControl1.CenterPoint.X %>, <%= MapControl1.CenterPoint.Y %></span></p>
  </form>
</body>
</html>
