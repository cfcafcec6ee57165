/*
 * Shows a menu window whose two buttons each open a new GraphWindow holding a freshly built 3D
 * spline-area chart. The constructor fills dt with the first day of each month of 2009, and
 * MakeChart pairs each date with a random percentage from the shared rand, so each click shows new
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace LawFirm
{
    /// <summary>
    /// Interaction logic for Home.xaml
    /// </summary>
	public partial class Home : Window
	{
        private Random rand = new Random(DateTime.Now.Millisecond);
        private List<DateTime> dt;

	    public Home()
		{
			this.InitializeComponent();

            dt = new List<DateTime>();

            // i runs from 1 to 12, so dt holds January 1 through December 1 of 2009, one X value
            // per month.
            for (int i = 1; i < 13; i++)
            {
                dt.Add(new DateTime(2009, i, 1));
            }
		}

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void prodgraph1_Click(object sender, RoutedEventArgs e)
        {
            Visifire.Charts.Chart graph = MakeChart("Attendance Chart");
            GraphWindow gw = new GraphWindow();
            
            // LayoutRoot is the GraphWindow's named root panel; each click builds a separate chart
            // and window, so several can be open at once.
            gw.LayoutRoot.Children.Add(graph);
            gw.Show();
        }

        private void prodgraph2_Click(object sender, RoutedEventArgs e)
        {
            Visifire.Charts.Chart graph = MakeChart("Punctuality Chart");
            GraphWindow gw = new GraphWindow();
            
            gw.LayoutRoot.Children.Add(graph);
            gw.Show();
        }

        private Visifire.Charts.Chart MakeChart(string titleText)
        {
            var chart = new Visifire.Charts.Chart
            {
                ScrollingEnabled = false,
                View3D = true
            };

            var title = new Visifire.Charts.Title()
            {
                Text = titleText
            };

            chart.Titles.Add(title);

            // An interval of one month gives one label per point, each shown in an English culture
            // as month and two-digit year, such as Jan09.
            var axisX = new Visifire.Charts.Axis()
            {
                IntervalType = Visifire.Charts.IntervalTypes.Months,
                Interval = 1,
                ValueFormatString = "MMMyy"
            };

            // Y values are plain numbers; the suffix only adds a percent sign to the axis labels.
            var axisY = new Visifire.Charts.Axis()
            {
                Suffix = "%"
            };

            chart.AxesX.Add(axisX);
            chart.AxesY.Add(axisY);

            var dataSeries = new Visifire.Charts.DataSeries()
            {
                RenderAs = Visifire.Charts.RenderAs.SplineArea,
                XValueType = Visifire.Charts.ChartValueTypes.DateTime
            };


            for (int i = 0; i < dt.Count; i++)
            {
                // Next excludes its upper bound, so each YValue is a whole number from 50 to 99.
                var dataPoint = new Visifire.Charts.DataPoint()
                {
                    XValue = dt[i],
                    YValue = rand.Next(50, 100)
                };

                dataSeries.DataPoints.Add(dataPoint);
            }

            chart.Series.Add(dataSeries);

            return chart;
        }
    }
}
