<%@ Page Language="C#" %>
<!DOCTYPE html>
<script runat="server">
    void Layers_LayerItemsChanged(object sender, EventArgs e)
    {
        string text = string.Empty;
        for (int i = 0; i < MapControl1.Layers.Length; i++)
        {
            var item = Layers.GetLayerItemByIndex(i);
            text += item.Caption + (item.VisibleChecked ? " shown; " : " hidden; ");
        }
        changed.InnerText = text;
    }
</script>
<html>
<head runat="server"><title>Ajax map with layers</title></head>
<body>
  <form id="form1" runat="server">
    <ajax:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <ajax:LayerControl ID="Layers" runat="server" MapControlID="MapControl1" Width="200px" OnLayerItemsChanged="Layers_LayerItemsChanged" />
    <p>Layers changed: <span id="changed" runat="server"></span></p>
  </form>
</body>
</html>
