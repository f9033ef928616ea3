/*
 * Makes working copies of field computer frames, assigns each prompt datum a numeric page, and
 * builds a page list per frame for page selection. The constructor does all the work in a set
 * order: copy the frames and number their pages, then build the page dictionary from those copies.
 * Page numbers come from each datum's Page text. Pages after a page that holds the maintenance
 * table are shifted down by one. Each datum's Value is replaced with the value its extractor
 * reads, and the data is then sorted by page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Helpers;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public class ReadingFrames
    {
        private readonly IStrategyChooser<IFieldComputerReadingDataExtractor> _dataExtractorChooser;

        public virtual int Version { get; set; }

        public ReadingFrames(IEnumerable<FieldComputerFrame> frames, IStrategyChooser<IFieldComputerReadingDataExtractor> dataExtractorChooser)
        {
            _dataExtractorChooser = dataExtractorChooser;
            InitializeFrames(frames);
            // This must come after InitializeFrames, because it reads the copies. With null input,
            // Frames stays null and the dictionary is empty.
            PageDictionary = GetPageDictionary(Frames);
        }

        public FieldComputerFrame[] Frames { get; private set; }
        public IDictionary<Guid, PageViewModel[]> PageDictionary { get; private set; }

        public void ResetDefaultPageNumbers()
        {
            foreach (var page in PageDictionary.Values.SelectMany(x => x))
            {
                // All pages are deselected except page 1 of each frame.
                page.IsSelected = page.PageNumber == 1;
            }
        }

        private void InitializeFrames(IEnumerable<FieldComputerFrame> frames)
        {
            if (frames == null)
            {
                return;
            }

            var sourceFrames = frames.ToArray();

            // Version decides below which table name counts as the maintenance table.
            Version = sourceFrames.GetVersion();

            var copies = new List<FieldComputerFrame>();

            foreach (var frame in sourceFrames)
            {
                // The copy keeps the source Id, and its FrameData is replaced below, so the source
                // frames are left unchanged.
                var copy = new FieldComputerFrame(frame.Id);
                FrameCopier.CopyFrame(frame, copy);
                var frameData = frame.FrameData.Select(FrameCopier.CopyFrameData).ToArray();
                var fields = ExtractPages(frameData);
                // OrderBy is stable, so data on the same page keeps its extraction order.
                copy.FrameData = fields.OrderBy(fd => fd.PageNumber).ToList();
                copies.Add(copy);
            }

            Frames = copies.ToArray();
        }

        private IEnumerable<FieldComputerPromptData> ExtractPages(FieldComputerPromptData[] frameData)
        {
            var pageData = new List<FieldComputerPromptData>();
            foreach (var data in frameData)
            {
                var result = 0;
                // Non-numeric Page text leaves PageNumber as it was.
                if (int.TryParse(data.Page, out result))
                {
                    data.PageNumber = result;
                }
            }

            var extract = Version.GetFacilityMaintenanceTableName();
            // Groups are fixed here by their original page numbers. Later decrements change each
            // datum's PageNumber but not which group it belongs to.
            var groupedPages = frameData.GroupBy(fd => fd.PageNumber).OrderBy(g => g.First().PageNumber).ToArray();
            foreach (var pageGroup in groupedPages)
            {
                var page = pageGroup.Key;
                if (pageGroup.Any(fd => fd.Table == extract))
                {
                    // For pages 1, 2 and 3 with the maintenance table on page 2, page 3 data
                    // becomes page 2. With that table on pages 2 and 4, page 5 data is decremented
                    // twice and becomes page 3.
                    DecrementPages(groupedPages
                                       .Where(fd => fd.Key > page)
                                       .ToArray());
                }

                foreach (var pageDatum in pageGroup.Select(x => x))
                {
                    FieldComputerPromptData data = pageDatum;
                    // The first extractor whose CanHandle accepts the datum is used.
                    var extractor = _dataExtractorChooser.Choose(x => x.CanHandle(data));

                    // Only used when editing data, so IOC is not necessary
                    pageDatum.Value = extractor.ExtractReading(pageDatum, pageDatum.MetaPropertyKey(), null);
                    pageData.Add(pageDatum);
                }
            }
            return pageData.ToArray();
        }
        private static void DecrementPages(IEnumerable<IGrouping<int, FieldComputerPromptData>> toDecrement)
        {
            foreach (var datum in toDecrement.SelectMany(decrementGroup => decrementGroup))
            {
                datum.PageNumber--;
            }
        }
        private static IDictionary<Guid, PageViewModel[]> GetPageDictionary(IEnumerable<FieldComputerFrame> frames)
        {
            var result = new Dictionary<Guid, PageViewModel[]>();
            if (frames == null)
            {
                return result;
            }
            foreach (var frame in frames)
            {
                // Page numbers are deduplicated and sorted, so a frame with data on pages 2, 1 and
                // 2 yields the pages 1 and 2, with 1 selected.
                var pages = frame.FrameData.Select(fd => fd.PageNumber).Distinct()
                                  .OrderBy(x => x).ToArray()
                                  .Select(x => new PageViewModel(0, true)
                                  {
                                      PageNumber = x,
                                      IsSelected = x == 1
                                  }).ToArray();
                // Add throws if two frames share an Id.
                result.Add(frame.Id, pages);
            }
            return result;
        }
    }
}
