// Stand-in's own helper, no engine type: the values of a theme's expression in a vector dataset's records, read as its statistics
// read them, their breaks into ranges and the colours along a gradient, for the default themes that the map and scene stand-ins make.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Data
{
    internal static class ThemeValues
    {
        // The expression's value in each record, nulls left out: a field named plainly, in brackets or after the dataset's name.
        internal static List<object> Of(DatasetVector dataset, string expression)
        {
            string field = (expression ?? string.Empty).Trim();
            if (field.StartsWith(dataset.Name + ".", StringComparison.OrdinalIgnoreCase)) { field = field.Substring(dataset.Name.Length + 1); }
            field = field.Trim('[', ']');
            List<object> values = new List<object>();
            Recordset recordset = new Recordset(dataset, dataset.RecordIDs());
            for (bool more = recordset.MoveFirst(); more; more = recordset.MoveNext()) { object value = recordset.GetFieldValue(field); if (value != null && !(value is DBNull)) { values.Add(value); } }
            return values;
        }

        // The distinct values as text, in the order of the records.
        internal static List<string> Distinct(DatasetVector dataset, string expression) { return Of(dataset, expression).Select(value => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Distinct().ToList(); }

        // The numeric values of the expression.
        internal static List<double> Numbers(DatasetVector dataset, string expression)
        {
            double number = 0;
            return Of(dataset, expression).Where(value => double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)).Select(value => Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        // The bounds of the ranges from the least value to the greatest, by the range mode (the order of RangeMode and RangeMode3D:
        // equal interval, square root, standard deviation, logarithm, quantile, custom interval): a count of equal intervals of the values,
        // of their square roots or of their logarithms, a count of ranges holding as many values each, steps of the standard deviation
        // about the mean, or steps of the parameter's width; the last range reaches to the float limit, so it holds the greatest. No values give no bounds, one value one range.
        internal static double[] Breaks(List<double> values, int mode, double parameter)
        {
            if (values.Count == 0) { return new double[0]; }
            values = values.OrderBy(value => value).ToList();
            double min = values[0], max = values[values.Count - 1];
            int count = Math.Max(1, (int)parameter);
            List<double> bounds = new List<double>();
            if (mode == 4) { for (int i = 1; i < count; i++) { bounds.Add(values[i * values.Count / count]); } }
            else if (mode == 2 || mode == 5)
            {
                double mean = values.Average(), step = mode == 5 ? parameter : Math.Sqrt(values.Sum(value => (value - mean) * (value - mean)) / values.Count);
                for (double bound = mode == 5 ? min + step : mean - step * (Math.Floor((mean - min) / step) + 0.5); step > 0 && bound < max; bound += step) { bounds.Add(bound); }
            }
            else
            {
                Func<double, double> to = mode == 1 && min >= 0 ? Math.Sqrt : mode == 3 && min > 0 ? (Func<double, double>)Math.Log10 : value => value;
                Func<double, double> from = mode == 1 && min >= 0 ? value => value * value : mode == 3 && min > 0 ? (Func<double, double>)(value => Math.Pow(10, value)) : value => value;
                for (int i = 1; i < count; i++) { bounds.Add(from(to(min) + (to(max) - to(min)) * i / count)); }
            }
            return new[] { min }.Concat(bounds.Where(bound => bound > min && bound < max).Distinct()).Concat(new[] { (double)float.MaxValue }).ToArray();
        }

        // The colours of count items: random ones, or evenly along the gradient kind.
        internal static Colors Along(int count, ColorGradientType type) { return type == ColorGradientType.RandomColor ? Colors.MakeRandom(count) : Colors.MakeGradient(count, type, false); }

        // The colours of count items evenly along the given colours, random ones when none is given.
        internal static Colors Along(int count, Colors colors) { return colors == null || colors.Count == 0 ? Colors.MakeRandom(count) : Colors.MakeGradient(count, Enumerable.Range(0, colors.Count).Select(i => colors[i]).ToArray()); }

        // A new integer field of the name that gives each record the least index, below count, that no earlier record whose bounds
        // touch its own holds, so that neighbouring regions take different colours. False when the field exists or its name is not available.
        internal static bool ColourIndexes(DatasetVector dataset, string field, int count)
        {
            if (dataset.FieldInfos.Contains(field) || !dataset.IsAvailableFieldName(field)) { return false; }
            dataset.FieldInfos.Add(new FieldInfo(field) { Type = FieldType.Int32 });
            for (int i = 0; i < dataset.Records.Count; i++)
            {
                Rectangle2D bounds = dataset.Records[i].Geometry == null ? Rectangle2D.Empty : dataset.Records[i].Geometry.Bounds;
                HashSet<int> taken = new HashSet<int>(Enumerable.Range(0, i).Where(j => dataset.Records[j].Geometry != null && Touch(bounds, dataset.Records[j].Geometry.Bounds)).Select(j => Convert.ToInt32(dataset.Records[j].Values[field])));
                dataset.Records[i].Values[field] = Enumerable.Range(0, Math.Max(count, 1)).Where(index => !taken.Contains(index)).DefaultIfEmpty(i % Math.Max(count, 1)).First();
            }
            return true;
        }

        private static bool Touch(Rectangle2D a, Rectangle2D b) { return a.Left <= b.Right && b.Left <= a.Right && a.Bottom <= b.Top && b.Bottom <= a.Top; }
    }
}
