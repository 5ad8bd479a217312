<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Ajax map with layers</title></head>
<body>
  <form id="form1" runat="server">
    <ajax:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <ajax:LayerControl ID="Layers" runat="server" MapControlID="MapControl1" Width="200px" />
  </form>
</body>
</html>
