/*
 * Draws one horizontal bar split into segments, each sized in proportion to its data point's
 * value. Series is a dependency property, and setting it triggers a layout pass and a redraw.
 * OnRender sums the values and then walks the points in order, moving an x offset right by each
 * segment's width. Each segment is filled with the point's own brush or, failing that, a default
 * brush chosen by the point's position.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SimpleStackBar
{
    /// <summary>
    /// Interaction logic for SimpleStackBar.xaml
    /// </summary>
    public partial class SimpleStackBar : UserControl
    {
        public SimpleStackBar()
        {
            InitializeComponent();
        }

        public BarSeries Series
        {
            get { return GetValue(SeriesProperty) as BarSeries; }
            set { SetValue(SeriesProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default. The callback fires only when a different BarSeries is
        /// assigned, not when points inside the same series' list change.
        /// </summary>
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register("Series",
                                         typeof(BarSeries),
                                         typeof(SimpleStackBar),
                                         new FrameworkPropertyMetadata
                                         {
                                             BindsTwoWayByDefault = true,
                                             PropertyChangedCallback = OnSeriesChanged
                                         });

        private static void OnSeriesChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var uc = o as SimpleStackBar;
            uc.UpdateLayout();
            uc.InvalidateVisual();
        }


        /// <summary>
        /// Fallback fills are used in order and start again from the first after the fourth point.
        /// </summary>
        private readonly Brush[] DefaultBrushes = new[]
        {
            new BrushConverter().ConvertFromString("#FF9AC6E0") as Brush,
            new BrushConverter().ConvertFromString("#FFB7E690") as Brush,
            Brushes.Black,
            Brushes.BlueViolet
        };

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (Series?.DataPoints == null) return;

            // With the values 5, 4, 1 and 4 the total is 14, so the first segment takes 5/14 of
            // ActualWidth, about 36%.
            var totalVal = Series.DataPoints.Sum(d => d.Value);

            int colorIndex = 0;

            double xPos = 0;

            foreach (var d in Series.DataPoints)
            {
                // A zero total gives every point zero width, so nothing is drawn instead of
                // dividing by zero.
                var percentage = totalVal == 0 ? 0 : d.Value / totalVal;
                var width = percentage * ActualWidth;

                // colorIndex counts every point, including skipped zero-width ones, so a point's
                // default colour depends only on its position.
                var actualBrush = d.Color ?? DefaultBrushes[colorIndex % DefaultBrushes.Length];

                if (width > 0)
                    drawingContext.DrawRectangle(actualBrush, new Pen(actualBrush, 1), new Rect(xPos, 0, width, ActualHeight));

                xPos += width;

                colorIndex++;
            }
        }
    }

    public class BarSeries
    {
        public List<DataPoint> DataPoints { get; set; }

        public BarSeries()
        {
            DataPoints = new List<DataPoint>();
        }
    }

    public class DataPoint
    {
        public double Value { get; set; }
        public Brush Color { get; set; }
    }
}
