// Stand-in for the .NET Framework's ASP.NET chart control (System.Web.DataVisualization), which
// Mono does not have. It holds only what the site uses and draws no picture: it renders each
// series as a plain HTML table of its name, chart type and points.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Spline, StepLine, Column, Bar, Area, SplineArea }

    public enum Docking { Top, Right, Bottom, Left }

    /// <summary>Items looked up by their Name, as the page looks up series and chart areas.</summary>
    public class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        public T this[string name] => this.First(item => item.Name == name);
    }

    public abstract class NamedElement
    {
        public string Name { get; set; }
    }

    public class SeriesCollection : NamedCollection<Series> { }

    public class ChartAreaCollection : NamedCollection<ChartArea> { }

    public class Legend : NamedElement
    {
        public Legend(string name) { Name = name; }

        public Docking Docking { get; set; }

        public Font Font { get; set; }
    }

    public class Axis
    {
        public Font TitleFont { get; set; }
    }

    public class ChartArea : NamedElement
    {
        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        /// <summary>
        /// The library's DataPoint holds XValue as a double and its Y values in a YValues double
        /// array; this stub keeps each value as whatever object is passed.
        /// </summary>
        public object XValue { get; set; }

        public object YValue { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(object xValue, object yValue) => Add(new DataPoint { XValue = xValue, YValue = yValue });
    }

    public class Series : NamedElement
    {
        /// <summary>
        /// New series default to Line in this stub, unlike the library, where ChartType defaults to
        /// Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : WebControl
    {
        public SeriesCollection Series { get; } = new SeriesCollection();

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        public Collection<Legend> Legends { get; } = new Collection<Legend>();

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Series series in Series)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "chart-series");
                writer.RenderBeginTag(HtmlTextWriterTag.Table);
                writer.RenderBeginTag(HtmlTextWriterTag.Caption);
                writer.WriteEncodedText(series.Name + " (" + series.ChartType + ")");
                writer.RenderEndTag();
                WriteRow(writer, HtmlTextWriterTag.Th, "X", "Y");
                foreach (DataPoint point in series.Points)
                    WriteRow(writer, HtmlTextWriterTag.Td, Convert.ToString(point.XValue), Convert.ToString(point.YValue));
                writer.RenderEndTag();
            }
        }

        private static void WriteRow(HtmlTextWriter writer, HtmlTextWriterTag cellTag, string x, string y)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string text in new[] { x, y })
            {
                writer.RenderBeginTag(cellTag);
                writer.WriteEncodedText(text);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
