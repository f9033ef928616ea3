using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Abt.Controls.SciChart.Model.DataSeries;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public partial class DataHistoryFileView : UserControl
    {             
        public DataHistoryFileView()
        {
            // Loads the XAML content; named elements stay null until this runs.
            this.InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// The chart's series is made anew from the view model's Readings whenever it refills them
        /// (another row or another reading column).
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = e.NewValue as DataHistoryFileViewModel;
            if (viewModel == null) return;
            viewModel.Readings.CollectionChanged += (s, a) =>
            {
                var series = new XyDataSeries<DateTime, double>();
                series.Append(viewModel.Readings.Select(r => r.Inspection.GetValueOrDefault()), viewModel.Readings.Select(r => r.Reading.GetValueOrDefault()));
                ReadingsSeries.DataSeries = series;
            };
        }
    }
}
