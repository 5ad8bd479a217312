using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Xunit;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>
    /// The desktop controls' own input rules: numeric text boxes and cells, field-name boxes and colour pickers.
    /// </summary>
    [Collection("Windows Forms")]
    public class ControlInputTests
    {
        [Fact]
        public void NumericBoxChecksItsRangeByItsEnds()
        {
            using (TextBoxNumeric box = new TextBoxNumeric())
            {
                int errors = 0;
                box.ErrorInputed += (sender, e) => errors++;
                box.RangeType = RangeType.CloseOpen;
                box.MinValue = 0;
                box.MaxValue = 10;

                box.Value = 0;
                Assert.Equal(TextBoxNumeric.ErrorType.ET_NONE, box.CurrentErrorType);
                box.Value = 10;
                Assert.Equal(TextBoxNumeric.ErrorType.ET_GREAT_THAN_MAX, box.CurrentErrorType);
                box.Value = -0.5;
                Assert.Equal(TextBoxNumeric.ErrorType.ET_LESS_THAN_MIN, box.CurrentErrorType);
                Assert.Equal(2, errors);
            }
        }

        [Fact]
        public void NumericBoxTakesBackTextThatIsNoNumberOfItsType()
        {
            using (TextBoxNumeric box = new TextBoxNumeric())
            {
                box.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
                box.Text = "3.9";
                Assert.Equal("3", box.Text);
                box.Text = "12";
                box.AppendText("x");
                Assert.Equal("12", box.Text);

                box.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
                box.DecimalDigits = 2;
                box.NeedLimitDecimalDigits = false;
                box.Text = "1.5";
                box.AppendText("23");
                Assert.Equal("1.5", box.Text);
                Assert.Equal(1.5, box.Value);
            }
        }

        [Fact]
        public void ColorDropDownStaysOpenWhenShown()
        {
            using (Form form = new Form())
            using (ColorDropDown dropDown = new ColorDropDown(true))
            {
                form.Show();
                dropDown.Show(form, new System.Drawing.Point(10, 10));
                System.Windows.Forms.Application.DoEvents();
                Assert.True(dropDown.Visible);
                dropDown.Close();
            }
        }

        [Fact]
        public void RandomColorSchemeOfOneKeyColorMakesTheColorsAskedFor()
        {
            ColorScheme scheme = new ColorScheme { IntervalColorBuildMethod = IntervalColorBuildMethod.ICBM_RANDOM };
            scheme.KeyColors.AddRange(new[] { System.Drawing.Color.Red });
            Assert.Equal(5, scheme.MakeColors(5).Count);
        }

        [Fact]
        public void NumericCellWithoutDecimalsShowsAWholeNumberWithItsZeros()
        {
            int places = GlobalParameters.DecimalPlaces;
            try
            {
                GlobalParameters.DecimalPlaces = 0;
                using (DataGridView grid = new DataGridView())
                {
                    grid.Columns.Add(new DataGridViewColumn(new DataGridViewNumbricTextBoxCell()));
                    grid.Rows.Add();
                    DataGridViewNumbricTextBoxCell cell = (DataGridViewNumbricTextBoxCell)grid.Rows[0].Cells[0];
                    cell.Value = 100;
                    Assert.Equal("100", cell.FormattedValue);
                }
            }
            finally
            {
                GlobalParameters.DecimalPlaces = places;
            }
        }

        [Fact]
        public void FieldNameBoxRefusesReservedAndMalformedNames()
        {
            using (TextBoxFieldName box = new TextBoxFieldName())
            {
                foreach (string name in new[] { "SmArea", "_name", "1st", "double", "a b", new string('a', 31) })
                {
                    box.Text = name;
                    Assert.True(box.IsError, name);
                }
                box.Text = "Area_1";
                Assert.False(box.IsError);
            }
        }

        // The input box with its skip box, as the datasource reset and the cache builders show it: with no text typed,
        // ticking the skip box lets OK confirm the skip.
        [Fact]
        public void InputBoxWithNoTextTakesOkOnceSkipIsTicked()
        {
            using (FormInput form = new FormInput())
            {
                form.ShowSkipCheckBox = true;
                form.Show();
                System.Windows.Forms.Control ok = form.Controls["m_ButtonOK"];
                bool before = ok.Enabled;
                ((System.Windows.Forms.CheckBox)form.Controls["m_checkBoxAutoSkip"]).Checked = true;
                Assert.Equal("OK before False, after True", "OK before " + before + ", after " + ok.Enabled);
            }
        }

        [Fact]
        public void FieldBoxWithAnEmptyFirstItemSelectsTheFieldNamed()
        {
            SuperMap.Data.Datasource datasource = new SuperMap.Data.Datasource { Alias = "Data" };
            SuperMap.Data.DatasetVector wells = (SuperMap.Data.DatasetVector)datasource.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Wells", SuperMap.Data.DatasetType.Point));
            wells.FieldInfos.Add(new SuperMap.Data.FieldInfo("Name") { Type = SuperMap.Data.FieldType.Text });
            using (ComboBoxField box = new ComboBoxField())
            {
                box.IsFirstItemEmpty = true;
                box.Dataset = wells;
                box.SelectedText = "Name";
                Assert.Equal("Name", box.SelectedField == null ? null : box.SelectedField.Name);
            }
        }

        [Fact]
        public void DegreeMinuteSecondBoxKeepsTheSignOfANegativeAngle()
        {
            using (TextBoxDegreeMinuteSecond box = new TextBoxDegreeMinuteSecond())
            {
                box.DoubleValue = -30.25;
                Assert.Equal(-30.25, box.DoubleValue);
            }
        }

        [Fact]
        public void TransformationParameterDialogGivesItsParametersWithTheScaleDifferenceLeftEmpty()
        {
            // The dialog opens on a three-parameter method, whose scale difference box is disabled and empty.
            using (_FormCoordSysTransParameterSet form = new _FormCoordSysTransParameterSet())
            {
                Assert.NotNull(form.PrjCoordSysTransParameter);
            }
        }

        // The text style picker, as the layout's legend and scale bar properties hold it, in a window: its width box focused and left
        // unchanged twice keeps the style's width; its size box given 0 and left keeps the style's height and shows the old size again.
        [Fact]
        public void TextStylePickerKeepsTheWidthAndTheSizeThatItsBoxesDoNotChange()
        {
            using (Form host = new Form())
            {
                TextStylePicker picker = new TextStylePicker();
                TextBox other = new TextBox();
                host.Controls.Add(picker);
                host.Controls.Add(other);
                other.Top = picker.Bottom;
                host.Show();
                host.Activate();
                picker.TextStyle = new TextStyle { FontWidth = 3, FontHeight = 5 };
                NumericUpDown width = picker.Controls.Find("m_numericUpDownWidth", true).OfType<NumericUpDown>().Single();
                ComboBox size = picker.Controls.Find("m_comboBoxSize", true).OfType<ComboBox>().Single();
                string shown = size.Text, result = "";
                for (int i = 0; i < 2; i++)
                {
                    width.Focus();
                    other.Focus();
                    System.Windows.Forms.Application.DoEvents();
                    result += "width " + picker.TextStyle.FontWidth + "; ";
                }
                size.Focus();
                size.Text = "0";
                other.Focus();
                System.Windows.Forms.Application.DoEvents();
                result += "height " + picker.TextStyle.FontHeight + ", size box " + (size.Text == shown ? "as before" : size.Text);
                Assert.Equal("width 3; width 3; height 5, size box as before", result);
            }
        }

        // The point style panel of the symbol picker, its width and height locked together as a style shows them and its changes
        // listened to: a second style of another aspect, given to it as the picker gives a chosen one, keeps its own size.
        [Fact]
        public void PointStylePanelKeepsTheSizeOfEachStyleItIsGiven()
        {
            using (_ControlPointSetting panel = new _ControlPointSetting())
            {
                panel.GeoStyle = new GeoStyle { MarkerSize = new Size2D(2, 1) };
                panel.GeoStyleChanged += (sender, e) => { };
                GeoStyle second = new GeoStyle { MarkerSize = new Size2D(1, 3) };
                panel.GeoStyle = second;
                Assert.Equal("1 x 3", second.MarkerSize.Width + " x " + second.MarkerSize.Height);
            }
        }

        // The colour table's Add Range dialog by step length, from a begin value above the end value.
        [Fact]
        public void AddRangeByStepLengthStepsDownToAnEndBelowTheBegin()
        {
            using (FormColorAddRange form = new FormColorAddRange())
            {
                form.Method = FormColorAddRange.ClaculateMethod.StepLength;
                form.BeginValue = 10;
                form.EndValue = 0;
                form.StepLength = 3;
                Assert.Equal(new double[] { 10, 7, 4, 0 }, form.GetValues());
            }
        }

        // The geometry property panel's vertex page on a text of two parts, the second chosen in its part box.
        [Fact]
        public void VertexPageShowsTheTextPartChosenInItsPartBox()
        {
            using (GeometryPropertyVertexInfoControl page = new GeometryPropertyVertexInfoControl())
            {
                GeoText text = new GeoText(new TextPart("a", new Point2D(1, 2)));
                text.AddPart(new TextPart("b", new Point2D(3, 4)));
                page.Geometry = text;
                page.Controls.Find("m_comboBoxCurrentPart", true).OfType<ComboBox>().Single().SelectedIndex = 1;
                DataGridView grid = page.Controls.Find("m_dataGridView", true).OfType<DataGridView>().Single();
                Assert.Equal("3, 4", System.Convert.ToDouble(grid[1, 0].Value) + ", " + System.Convert.ToDouble(grid[2, 0].Value));
            }
        }

        [Fact]
        public void CustomProjectionsStartFromTheDefaultDocumentWithItsTwoLists()
        {
            // The projection control's custom coordinate systems: a missing file is first written from the default document.
            System.Xml.XmlDocument document = _ProjectionLoad.LoadXmlDocumentTree(string.Empty);
            Assert.Equal("1 geographic, 1 projected", document.GetElementsByTagName("sml:PJGeoCoordSysDefines").Count + " geographic, "
                + document.GetElementsByTagName("sml:PJCoordSysDefines").Count + " projected");
        }
    }
}
