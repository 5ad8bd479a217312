<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Ajax map</title></head>
<body>
  <form id="form1" runat="server">
    <ajax:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <ajax:ToolbarControl ID="Toolbar" runat="server" MapControlID="MapControl1">
      <ajax:ViewEntireToolControl ID="ViewEntire" runat="server" MapControlID="MapControl1" />
      <ajax:QuickZoomOutToolControl ID="QuickZoomOut" runat="server" MapControlID="MapControl1" ZoomRatio="0.25" />
      <ajax:PanToolControl ID="Pan" runat="server" MapControlID="MapControl1" />
      <ajax:ZoomOutToolControl ID="ZoomOut" runat="server" MapControlID="MapControl1" />
    </ajax:ToolbarControl>
    <ajax:NavigationControl ID="Navigation" runat="server" MapControlID="MapControl1" Width="60px" Height="60px" />
  </form>
</body>
</html>
