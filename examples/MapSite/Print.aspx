<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Print map</title></head>
<body>
  <form id="form1" runat="server">
    <ajax:MapPrintControl ID="MapPrint" runat="server" Width="640px" Height="480px" />
  </form>
</body>
</html>
