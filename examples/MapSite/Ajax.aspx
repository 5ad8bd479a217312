<%@ Page Language="C#" %>
<!DOCTYPE html>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        // The scale bar shows itself once the map control has its scales.
        MapControl1.AllMapScales = new SuperMap.IS.AjaxControls.MapScaleCollection();
    }
</script>
<html>
<head runat="server"><title>Ajax map</title></head>
<body>
  <form id="form1" runat="server">
    <ajax:MapControl ID="MapControl1" runat="server" MapName="World" Width="600px" Height="400px" />
    <ajax:ToolbarControl ID="Toolbar" runat="server" MapControlID="MapControl1">
      <ajax:ViewEntireToolControl ID="ViewEntire" runat="server" MapControlID="MapControl1" />
      <ajax:QuickZoomOutToolControl ID="QuickZoomOut" runat="server" MapControlID="MapControl1" ZoomRatio="0.25" />
      <ajax:PanToolControl ID="Pan" runat="server" MapControlID="MapControl1" />
      <ajax:ZoomInToolControl ID="ZoomIn" runat="server" MapControlID="MapControl1" />
      <ajax:ZoomOutToolControl ID="ZoomOut" runat="server" MapControlID="MapControl1" />
      <ajax:AreaToolControl ID="Area" runat="server" MapControlID="MapControl1" />
    </ajax:ToolbarControl>
    <ajax:NavigationControl ID="Navigation" runat="server" MapControlID="MapControl1" Width="60px" Height="60px" />
    <ajax:ScaleBarControl ID="ScaleBar" runat="server" MapControlID="MapControl1" />
    <ajax:OverviewControl ID="Overview" runat="server" MapControlID="MapControl1" Width="200px" Height="150px" />
    <ajax:LegendControl ID="Legend" runat="server" MapControlID="MapControl1" Width="200px" />
    <ajax:MagnifierControl ID="Magnifier" runat="server" MapControlID="MapControl1" Width="200px" Height="200px" Left="620px" Top="8px" />
    <input type="button" id="print" value="Print" onclick="SMISMapPrint(MapControl1, 'Print.aspx')" />
  </form>
  <script type="text/javascript" src="scripts/SMISMapPrint.js"></script>
</body>
</html>
