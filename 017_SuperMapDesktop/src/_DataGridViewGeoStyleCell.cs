/*
 * A DataGridView image cell that previews a GeoStyle as a bitmap drawn with a symbol from its
 * SymbolLibrary. Setting SymbolLibrary or GeoStyle rebuilds the bitmap into Value, and Paint
 * builds it when Value is still null. Clicking the cell shows a SymbolStylePickerDropDown at the
 * cell; the picker's GeoStyleChanged event writes back through the GeoStyle property, which
 * rebuilds the image and invalidates the cell. The library's runtime type picks a marker, line or
 * fill rendering.
 */
using SuperMap.UI;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using Size = System.Drawing.Size;

namespace SuperMap.Desktop
{
    class _DataGridViewGeoStyleCell : DataGridViewImageCell
    {
        /// <summary>
        /// One picker per cell, created in the constructor and reused on every click.
        /// </summary>
        private SymbolStylePickerDropDown m_symbolStylePickerDropDown;
        private SymbolLibrary m_symbolLibrary;
        private GeoStyle m_geoStyle;

        public _DataGridViewGeoStyleCell()
        {
            // Starts with a default style so the builders can read symbol IDs before any style is
            // assigned.
            this.m_geoStyle = new GeoStyle();
            this.m_symbolStylePickerDropDown = new SymbolStylePickerDropDown();
            // Changes chosen in the picker come back through this handler.
            this.m_symbolStylePickerDropDown.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_GeoStyleChanged);
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);

            try
            {                
                // Loads the picker with the cell's current library and style each time, so it
                // opens on what the cell shows.
                this.m_symbolStylePickerDropDown.SymbolLibrary = this.m_symbolLibrary;
                this.m_symbolStylePickerDropDown.GeoStyle = this.m_geoStyle;

                // The cell's on-screen rectangle in grid coordinates; the picker opens at its
                // top-left corner.
                Rectangle rect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                this.m_symbolStylePickerDropDown.Show(this.DataGridView, rect.Location);
            }
            catch
            { }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Builds lazily on first paint; with no SymbolLibrary nothing is built and the base
            // paints an empty image.
            if (this.Value == null)
            {
                this.BuildBitmap();
            }

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }

        private void symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Goes through the property so the bitmap is rebuilt before the repaint is
                // requested.
                this.GeoStyle = e.GeoStyle;

                this.DataGridView.InvalidateCell(this.ColumnIndex, this.RowIndex);
            }
            catch
            { }
        }

        /// <summary>
        /// Scans only the entries directly in RootGroup for the marker whose ID matches
        /// MarkerSymbolID and draws a point at the bitmap center, e.g. (49, 10) for a 99 by 20
        /// bitmap. With no match the blank bitmap is returned.
        /// </summary>
        private Bitmap BuildSymboMarkerBitmap(SymbolMarkerLibrary symbolMarkerLib, Size sizeBitmap)
        {
            Bitmap valueBitmap = null;

            try
            {
                valueBitmap = new Bitmap(sizeBitmap.Width, sizeBitmap.Height);

                int count = symbolMarkerLib.RootGroup.Count;
                for (int i = 0; i < count; i++)
                {
                    SymbolMarker symbol = symbolMarkerLib.RootGroup[i] as SymbolMarker;

                    if (symbol.ID == this.m_geoStyle.MarkerSymbolID)
                    {
                        GeoPoint geo = new GeoPoint(sizeBitmap.Width / 2, sizeBitmap.Height / 2);
                        geo.Style = this.GeoStyle;

                        symbol.Draw(valueBitmap, geo);

                        break;
                    }
                }
            }
            catch { }

            return valueBitmap;
        }

        /// <summary>
        /// Draws the matching line symbol along a chevron from the top-left to the middle of the
        /// right edge and back to the bottom-left; for 99 by 20 the points are (0,0), (99,10),
        /// (0,20).
        /// </summary>
        private Bitmap BuildSymboLineBitmap(SymbolLineLibrary symbolLineLib, Size sizeBitmap)
        {
            Bitmap valueBitmap = null;

            try
            {
                valueBitmap = new Bitmap(sizeBitmap.Width, sizeBitmap.Height);

                int count = symbolLineLib.RootGroup.Count;
                for (int i = 0; i < count; i++)
                {
                    SymbolLine symbol = symbolLineLib.RootGroup[i] as SymbolLine;

                    if (symbol.ID == this.m_geoStyle.LineSymbolID)
                    {
                        GeoLine geo = new GeoLine();
                        SuperMap.Data.Point2Ds pnts = new SuperMap.Data.Point2Ds();
                        pnts.Add(new SuperMap.Data.Point2D(0, 0));
                        pnts.Add(new SuperMap.Data.Point2D(sizeBitmap.Width, sizeBitmap.Height / 2));
                        pnts.Add(new SuperMap.Data.Point2D(0, sizeBitmap.Height));

                        geo.AddPart(pnts);
                        geo.Style = this.GeoStyle;

                        symbol.Draw(valueBitmap, geo);

                        break;
                    }
                }
            }
            catch { }

            return valueBitmap;
        }

        /// <summary>
        /// Draws a black outline, then fills a closed ring inset by one pixel with the matching
        /// fill symbol; the first point is repeated to close the ring.
        /// </summary>
        private Bitmap BuildSymboFillBitmap(SymbolFillLibrary symbolFillLib, Size sizeBitmap)
        {
            Bitmap valueBitmap = null;

            try
            {
                valueBitmap = new Bitmap(sizeBitmap.Width, sizeBitmap.Height);
                int count = symbolFillLib.RootGroup.Count;
                for (int i = 0; i < count; i++)
                {
                    SymbolFill symbol = symbolFillLib.RootGroup[i] as SymbolFill;

                    if (symbol.ID == this.m_geoStyle.FillSymbolID)
                    {
                        GeoRegion geo = new GeoRegion();
                        SuperMap.Data.Point2Ds pnts = new SuperMap.Data.Point2Ds();

                        Graphics graphics = Graphics.FromImage(valueBitmap);
                        graphics.DrawRectangle(new Pen(Color.Black), 0, 0, sizeBitmap.Width, sizeBitmap.Height);

                        pnts.Add(new SuperMap.Data.Point2D(1, 1));
                        pnts.Add(new SuperMap.Data.Point2D(sizeBitmap.Width - 1, 1));
                        pnts.Add(new SuperMap.Data.Point2D(sizeBitmap.Width - 1, sizeBitmap.Height - 1));
                        pnts.Add(new SuperMap.Data.Point2D(1, sizeBitmap.Height - 1));
                        pnts.Add(new SuperMap.Data.Point2D(1, 1));

                        geo.AddPart(pnts);
                        geo.Style = this.GeoStyle;

                        // The Graphics is released before symbol.Draw writes to the same bitmap.
                        graphics.Dispose();
                        symbol.Draw(valueBitmap, geo);

                        break;
                    }
                }

            }
            catch  { }

            return valueBitmap;
        }

        public void BuildBitmap()
        {
            try
            {
                if (this.SymbolLibrary != null)
                {
                    // The bitmap is one pixel narrower than the cell, so a 100 by 20 cell gives 99
                    // by 20.
                    Size sizeBitmap = this.Size;
                    sizeBitmap.Width = sizeBitmap.Width - 1;

                    if (this.SymbolLibrary is SymbolMarkerLibrary)
                    {
                        SymbolMarkerLibrary symbolMarkerLib = this.SymbolLibrary as SymbolMarkerLibrary;

                        this.Value = BuildSymboMarkerBitmap(symbolMarkerLib, sizeBitmap);
                    }
                    else if (this.SymbolLibrary is SymbolLineLibrary)
                    {
                        SymbolLineLibrary symbolLineLib = this.SymbolLibrary as SymbolLineLibrary;
                        this.Value = BuildSymboLineBitmap(symbolLineLib, sizeBitmap);
                    }
                    else
                    {
                        SymbolFillLibrary symbolFillLib = this.SymbolLibrary as SymbolFillLibrary;
                        this.Value = BuildSymboFillBitmap(symbolFillLib, sizeBitmap);
                    }                    
                }
            }
            catch { }
        }

        public SymbolLibrary SymbolLibrary
        {
            get 
            {
                return this.m_symbolLibrary;
            }
            // Both setters rebuild at once, so SymbolLibrary and GeoStyle may be set in either
            // order; the bitmap uses whichever was set last together with the other's current
            // value.
            set 
            {
                this.m_symbolLibrary = value;
                this.BuildBitmap();
            }
        }

        public GeoStyle GeoStyle
        {
            get
            {
                return this.m_geoStyle;
            }
            set
            {
                this.m_geoStyle = value;
                this.BuildBitmap();
            }
        }
    }
}
