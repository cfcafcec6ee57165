// A stand-in for the Visifire charting library: only the members that Home.MakeChart uses, drawn plainly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Visifire.Charts
{
    public enum IntervalTypes { Months }

    public enum RenderAs { SplineArea }

    public enum ChartValueTypes { DateTime }

    public class Title
    {
        public string Text { get; set; }
    }

    public class Axis
    {
        public IntervalTypes IntervalType { get; set; }
        /// <summary>
        /// Interval and IntervalType are never read, so a label is drawn under every point, whereas
        /// Visifire spaces its axis labels by them.
        /// </summary>
        public double Interval { get; set; }
        public string ValueFormatString { get; set; }
        public string Suffix { get; set; }
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataSeries
    {
        /// <summary>
        /// RenderAs is stored but never read: a SplineArea series is drawn with straight segments,
        /// unlike Visifire, which draws it as a smooth curve.
        /// </summary>
        public RenderAs RenderAs { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public List<DataPoint> DataPoints { get; } = new List<DataPoint>();
    }

    /// <summary>
    /// Draws the first title, each series as a flat area with straight segments over its X labels,
    /// and the Y range at the left. WPF renders it again whenever its size changes with the window.
    /// </summary>
    public class Chart : Control
    {
        /// <summary>
        /// ScrollingEnabled and View3D are stored but never read, so this stub always draws flat
        /// and never scrolls, unlike Visifire.
        /// </summary>
        public bool ScrollingEnabled { get; set; }
        public bool View3D { get; set; }
        public List<Title> Titles { get; } = new List<Title>();
        public List<Axis> AxesX { get; } = new List<Axis>();
        public List<Axis> AxesY { get; } = new List<Axis>();
        public List<DataSeries> Series { get; } = new List<DataSeries>();

        protected override void OnRender(DrawingContext dc)
        {
            double max = 0;
            foreach (DataSeries series in Series)
            {
                foreach (DataPoint point in series.DataPoints)
                {
                    max = Math.Max(max, point.YValue);
                }
            }

            string format = AxesX.Count > 0 ? AxesX[0].ValueFormatString : null;
            string suffix = AxesY.Count > 0 ? AxesY[0].Suffix : null;
            FormattedText title = MakeText(Titles.Count > 0 ? Titles[0].Text : "", FontSize * 1.5);
            FormattedText maxLabel = MakeText(max + suffix, FontSize);
            FormattedText zeroLabel = MakeText(0 + suffix, FontSize);

            double left = maxLabel.Width + 12, right = ActualWidth - 12;
            double top = title.Height + 20, bottom = ActualHeight - zeroLabel.Height - 12;

            dc.DrawText(title, new Point((ActualWidth - title.Width) / 2, 8));
            dc.DrawText(maxLabel, new Point(left - maxLabel.Width - 4, top - maxLabel.Height / 2));
            dc.DrawText(zeroLabel, new Point(left - zeroLabel.Width - 4, bottom - zeroLabel.Height / 2));

            var pen = new Pen(Foreground, 1);
            dc.DrawLine(pen, new Point(left, top), new Point(left, bottom));
            dc.DrawLine(pen, new Point(left, bottom), new Point(right, bottom));

            foreach (DataSeries series in Series)
            {
                int count = series.DataPoints.Count;
                double step = (right - left) / count;
                var area = new StreamGeometry();

                using (StreamGeometryContext context = area.Open())
                {
                    // The area is filled down to 0; only the line through the points is stroked.
                    context.BeginFigure(new Point(left + step / 2, bottom), true, false);
                    for (int i = 0; i < count; i++)
                    {
                        DataPoint point = series.DataPoints[i];
                        double x = left + step * (i + 0.5);
                        context.LineTo(new Point(x, bottom - point.YValue / max * (bottom - top)), i > 0, false);

                        FormattedText label = MakeText(((IFormattable)point.XValue).ToString(format, CultureInfo.CurrentCulture), FontSize);
                        dc.DrawText(label, new Point(x - label.Width / 2, bottom + 4));
                    }
                    context.LineTo(new Point(left + step * (count - 0.5), bottom), false, false);
                }

                dc.DrawGeometry(Brushes.LightSteelBlue, new Pen(Brushes.SteelBlue, 2), area);
            }
        }

        private FormattedText MakeText(string text, double size)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), size, Foreground,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}
