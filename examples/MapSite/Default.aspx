<%@ Page Language="C#" %>
<!DOCTYPE html>
<script runat="server">
    void MapControl1_DistanceMeasured(object sender, SuperMap.IS.WebControls.EventArguments.MeasuredEventArgs e)
    {
        measured.InnerText = e.Distance.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
</script>
<html>
<head runat="server"><title>Map</title></head>
<body>
  <form id="form1" runat="server">
    <is:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" OnDistanceMeasured="MapControl1_DistanceMeasured" />
    <is:ZoomInToolControl ID="ZoomIn" runat="server" MapControlID="MapControl1" />
    <is:ZoomOutToolControl ID="ZoomOut" runat="server" MapControlID="MapControl1" />
    <is:PanToolControl ID="Pan" runat="server" MapControlID="MapControl1" />
    <is:DistanceToolControl ID="Distance" runat="server" MapControlID="MapControl1" />
    <is:ViewEntireToolControl ID="ViewEntire" runat="server" MapControlID="MapControl1" />
    <p>Scale: <span id="scale"><%= MapControl1.ViewScale %></span>
      Centre: <span id="center"><%= MapControl1.CenterPoint.X %>, <%= MapControl1.CenterPoint.Y %></span>
      Distance: <span id="measured" runat="server"></span></p>
  </form>
</body>
</html>
