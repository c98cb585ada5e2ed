/*
 * Fills the window's SampleSource with five SampleData rows before the XAML loads. Every row's
 * Series points to one shared BarSeries holding the values 5, 4, 1 and 4. A change made to that
 * series object therefore shows up in every row.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SimpleStackBar;

namespace GroupByIssue
{
    public class SampleData
    {
        public string Name { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Several rows can hold the same BarSeries instance, as the main window does here.
        /// </summary>
        public BarSeries Series { get; set; }
    }

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public ObservableCollection<SampleData> SampleSource { get; set; }

        public MainWindow()
        {
            this.SampleSource = new ObservableCollection<SampleData>();

            var series = new BarSeries
            {
                DataPoints = new[] { new DataPoint { Value = 5}, new DataPoint { Value = 4 }, new DataPoint { Value = 1}, new DataPoint {Value = 4} }.ToList()
            };

            SampleSource.Add(new SampleData { Name = "Test 1", Value = "Val 1", Series = series});
            SampleSource.Add(new SampleData { Name = "Test 2", Value = "Val 2", Series = series });
            SampleSource.Add(new SampleData { Name = "Test 3", Value = "Val 3", Series = series });
            SampleSource.Add(new SampleData { Name = "Test 4", Value = "Val 4", Series = series });
            SampleSource.Add(new SampleData { Name = "Test 5", Value = "Val 5", Series = series });

            // SampleSource is created and filled before InitializeComponent, so anything the XAML
            // binds to it during initialization sees the finished collection.
            InitializeComponent();
        }


    }
}
