using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Meldemex.Core.Helpers;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
	/// <summary>
	/// Turns field computer frames into copies that keep only the pages with modified maintenance
	/// readings, then lists each facility code's page numbers as selectable page view models.
	/// </summary>
	public class MaintenanceFrames
	{
		/// <summary>
		/// Used in ExtractPages to pick a reading extractor for each prompt whose DataType starts
		/// with "IMG".
		/// </summary>
		private readonly IStrategyChooser<IFieldComputerReadingDataExtractor> _dataExtractorChooser;

		public MaintenanceFrames(
			IEnumerable<FieldComputerFrame> frames,
			IStrategyChooser<IFieldComputerReadingDataExtractor> dataExtractorChooser
		)
		{
			// Must be assigned before InitializeFrames runs, because ExtractPages calls the
			// chooser.
			_dataExtractorChooser = dataExtractorChooser;

			// InitializeFrames sets Frames and Version, and the map built on the next line reads
			// Frames, so these two calls must stay in this order.
			InitializeFrames(frames);
			PageViewModelsByFacilityCodeMap = GetPageViewModelsByFacilityCodeMap();
		}

		/// <summary>
		/// Builds one entry per distinct facility code, holding the sorted distinct page numbers of
		/// that facility's frames with only page 1 selected. For example, frames for facility A
		/// with pages 3, 1 and 3 give [1, 3], and 1 is selected.
		/// </summary>
		private IDictionary<string, PageViewModel[]> GetPageViewModelsByFacilityCodeMap()
		{
			List<string> distinctFacilities = Frames.Select(f => f.FacilityCode).Distinct().ToList();
			var resultMap = new Dictionary<string, PageViewModel[]>();

			foreach (var fac in distinctFacilities)
			{
				PageViewModel[] pageViewModels = Frames.Where(f => f.FacilityCode == fac)
					.ToList()
					.SelectMany(f => f.FrameData)
					.Select(fd => fd.PageNumber)
					.Distinct()
					.OrderBy(x => x)
					.ToArray()
					.Select(
						x => new PageViewModel(0, true)
						{
							PageNumber = x,
							IsSelected = (x == 1)
						})
					.ToArray();
				resultMap.Add(fac, pageViewModels);
			}

			return resultMap;
		}

		public FieldComputerFrame[] Frames { get; private set; }

		public IDictionary<string, PageViewModel[]> PageViewModelsByFacilityCodeMap { get; set; }

		public virtual int Version { get; set; }

		/// <summary>
		/// Restores the default selection across every facility, so that only view models for page
		/// 1 are selected.
		/// </summary>
		public void ResetDefaultPageNumbers()
		{
			foreach (PageViewModel vm in PageViewModelsByFacilityCodeMap.Values.SelectMany(p => p))
			{
				vm.IsSelected = vm.PageNumber == 1;
			}
		}

		/// <summary>
		/// Works like the per-facility map, but pools the page numbers of all frames into one
		/// observable collection.
		/// </summary>
		private ObservableCollection<PageViewModel> GetPageViewModels()
		{
			return new ObservableCollection<PageViewModel>(Frames.SelectMany(f => f.FrameData)
				.Select(fd => fd.PageNumber)
				.Distinct()
				.OrderBy(x => x)
				.ToArray()
				.Select(
					x => new PageViewModel(0, true)
					{
						PageNumber = x,
						IsSelected = x == 1
					})
				.ToArray());
		}

		/// <summary>
		/// Version is read from the whole input before any page is extracted, because ExtractPages
		/// derives table names from it.
		/// </summary>
		private void InitializeFrames(IEnumerable<FieldComputerFrame> frames)
		{
			if (frames == null)
				return;

			Version = frames.GetVersion();

			var newFrames = new List<FieldComputerFrame>();

			foreach (FieldComputerFrame frame in frames)
			{
				// This call also changes the input prompts: it sets their page numbers and the
				// values of IMG prompts.
				IEnumerable<FieldComputerPromptData> pages = ExtractPages(frame);

				// A frame with no extracted pages is dropped. A kept frame is a copy whose
				// FrameData holds the extracted pages ordered by page number.
				if (pages.Any())
				{
					var newFrame = new FieldComputerFrame(frame.Id);
					FrameCopier.CopyFrame(frame, newFrame);
					newFrame.FrameData = pages
						.OrderBy(fd => fd.PageNumber)
						.ToList();
					newFrames.Add(newFrame);
				}
			}

			Frames = newFrames.ToArray();
		}

		private IEnumerable<FieldComputerPromptData> ExtractPages(
			FieldComputerFrame frame
		)
		{
			// Readings captioned "Inspection Date/Time" take no part in page building.
			FieldComputerPromptData[] originalPromptData =
				frame.FrameData.Where(fr => fr.Caption != "Inspection Date/Time").ToArray();

			var newPromptData = new List<FieldComputerPromptData>();

			foreach (FieldComputerPromptData promptData in originalPromptData)
			{
				int pageNumber;
				// Prompts whose Page text is not an integer keep their existing PageNumber, and
				// the grouping below uses that number.
				if (int.TryParse(promptData.Page, out pageNumber))
				{
					SetPageNumber(promptData, pageNumber);
				}
			}

			// Only pages that the frame reports as holding modified maintenance readings are
			// processed, in ascending page order.
			List<IGrouping<int, FieldComputerPromptData>> pagedFrameData =
				originalPromptData.GroupBy(fd => fd.PageNumber)
					.Where(fdGroup => frame.ContainsModifiedMaintenanceReadings(fdGroup.Key))
					.OrderBy(g => g.First().PageNumber)
					.ToList();
			// An empty result makes InitializeFrames drop the frame.
			if (!pagedFrameData.Any())
				return newPromptData;

			// The row code and pipe prompt and the milepost prompt are found once, and a copy of
			// each is put at the head of every page.
			FieldComputerPromptData rowCodeAndPipePromptData =
				originalPromptData.GetRowCodeAndPipePromptData();
			FieldComputerPromptData milepostPromptData = originalPromptData.GetMilepostPromptData();

			string facilityMaintTableName = Version.GetFacilityMaintenanceTableName();
			string infoTableNameComponent = Version.GetInfoTableNameComponent();
			string facilityTableNameComponent = Version.GetFacilityTableNameComponent();
			string inspectionTableNameComponent = Version.GetInspectionTableNameComponent();
			string pipelineTableNameComponent = Version.GetPipelineTableNameComponent();
			string rightOfWayTableNameComponent = Version.GetRightOfWayTableNameCmponent();

			// allReadings keeps the first copy seen for each caption across the pages.
			// pagedReadings maps each page to its own copied readings.
			var allReadings = new Dictionary<string, FieldComputerPromptData>();
			var pagedReadings = new Dictionary<int, List<FieldComputerPromptData>>();

			foreach (IGrouping<int, FieldComputerPromptData> fdGroup in pagedFrameData)
			{
				var thisPageReadings = new List<FieldComputerPromptData>();

				if (rowCodeAndPipePromptData != null)
				{
					FieldComputerPromptData copy = FrameCopier.CopyFrameData(rowCodeAndPipePromptData);
					thisPageReadings.Add(copy);
					if (!allReadings.ContainsKey(rowCodeAndPipePromptData.Caption))
					{
						allReadings.Add(copy.Caption, copy);
					}
				}

				if (milepostPromptData != null)
				{
					FieldComputerPromptData copy = FrameCopier.CopyFrameData(milepostPromptData);
					thisPageReadings.Add(copy);
					if (!allReadings.ContainsKey(milepostPromptData.Caption))
					{
						allReadings.Add(copy.Caption, copy);
					}
				}

				// Keeps readings from info tables, facility tables other than inspection ones,
				// pipeline tables and right of way tables.
				foreach (FieldComputerPromptData fd in
					fdGroup.Where(
						fd => fd.Table.Contains(infoTableNameComponent) ||
							  (
								  fd.Table.StartsWith(facilityTableNameComponent) &&
								  !fd.Table.Contains(inspectionTableNameComponent)
							  ) ||
							  fd.Table.StartsWith(pipelineTableNameComponent) ||
							  fd.Table.StartsWith(rightOfWayTableNameComponent)
					)
				)
				{
					if (fd.DataType.StartsWith("IMG"))
					{
						// The extracted value is written to the original prompt, so the copy made
						// below and the page group appended later both carry it.
						IFieldComputerReadingDataExtractor dataExtractor =
							_dataExtractorChooser.Choose(x => x.CanHandle(fd));
						fd.Value = dataExtractor.ExtractReading(fd, fd.MetaPropertyKey(), null);
					}

					FieldComputerPromptData newFd = FrameCopier.CopyFrameData(fd);
					thisPageReadings.Add(newFd);
					if (!allReadings.ContainsKey(fd.Caption))
					{
						allReadings.Add(fd.Caption, newFd);
					}
				}

				pagedReadings.Add(fdGroup.Key, thisPageReadings);
			}

			foreach (IGrouping<int, FieldComputerPromptData> fdGroup in pagedFrameData)
			{
				// include only pages that have 1 or more readings in repair tables
				if (!fdGroup.All(fd => fd.Table != facilityMaintTableName))
				{
					var readingsForPageProcessing = new List<FieldComputerPromptData>();

					List<FieldComputerPromptData> thisOriginalPageReadings = pagedReadings[fdGroup.Key];
					List<string> captions = thisOriginalPageReadings.Select(fd => fd.Caption).ToList();

					// Every page gets the same set of captions. If page 3 lacks a caption that
					// page 2 has, it receives a structural copy of page 2's reading, value
					// included, relabelled as page 3.
					foreach (string caption in allReadings.Keys)
					{
						FieldComputerPromptData readingForPageProcessing = !captions.Contains(caption)
							? CopyFrameDataStructure(allReadings[caption])
							: thisOriginalPageReadings.FirstOrDefault(f => f.Caption == caption);

						readingForPageProcessing.Page = fdGroup.Key.ToString();
						readingForPageProcessing.PageNumber = fdGroup.Key;
						readingsForPageProcessing.Add(readingForPageProcessing);
					}

					// Copies of the aligned readings come first, followed by copies of every
					// reading in the page's group.
					var newPageReadings = new List<FieldComputerPromptData>(
						readingsForPageProcessing.Select(FrameCopier.CopyFrameData)
					);
					newPageReadings.AddRange(fdGroup.Select(FrameCopier.CopyFrameData));

					// The repair found date is moved to just after the milepost reading, or after
					// the row code and pipe reading if there is no milepost. If neither exists, it
					// stays where it is.
					FieldComputerPromptData repairFoundDate = newPageReadings.GetRepairFoundDatePromptData();
					if (repairFoundDate != null)
					{
						FieldComputerPromptData milepostReading = newPageReadings.GetMilepostPromptData();
						if (milepostReading != null)
						{
							newPageReadings.Remove(repairFoundDate);
							newPageReadings.Insert(newPageReadings.IndexOf(milepostReading) + 1, repairFoundDate);
						}
						else
						{
							FieldComputerPromptData rowCodeAndPipeReading =
								newPageReadings.GetRowCodeAndPipePromptData();
							if (rowCodeAndPipeReading != null)
							{
								newPageReadings.Remove(repairFoundDate);
								newPageReadings.Insert(newPageReadings.IndexOf(rowCodeAndPipeReading) + 1, repairFoundDate);
							}
						}
					}

					newPromptData.AddRange(newPageReadings);
				}
			}

			return newPromptData.ToArray();
		}

		private static void SetPageNumbers(
			IEnumerable<FieldComputerPromptData> promptDatas,
			int pageNumber
		)
		{
			foreach (FieldComputerPromptData d in promptDatas)
			{
				SetPageNumber(d, pageNumber);
			}
		}

		/// <summary>
		/// Keeps the numeric PageNumber and the text Page in step.
		/// </summary>
		private static void SetPageNumber(
			FieldComputerPromptData promptData,
			int pageNumber
		)
		{
			promptData.PageNumber = pageNumber;
			promptData.Page = pageNumber.ToString();
		}

		/// <summary>
		/// Copies the descriptive fields and Value into a new prompt with the same Id. The page
		/// fields are left for the caller to set.
		/// </summary>
		public static FieldComputerPromptData CopyFrameDataStructure(FieldComputerPromptData src)
		{
			return new FieldComputerPromptData(src.Id)
			{
				PromptLocation = src.PromptLocation,
				Caption = src.Caption,
				DataType = src.DataType,
				ReadOnlyFlag = src.ReadOnlyFlag,
				FrameSpecification = src.FrameSpecification,
				Table = src.Table,
				Field = src.Field,
				Version = src.Version,
				FacilityCode = src.FacilityCode,
				Value = src.Value
			};
		}
	}
}
