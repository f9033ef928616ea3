/*
 * Plain settable data for a new hierarchy node: a level number and level id, a pipeline code and
 * name, a level one code and name, names for levels two to five, and an optional user id. The
 * class checks none of these values against Level, so any of them may be left null or empty.
 */
using System;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
	public class CreateNewHierarchyCommand
	{
		public int Level { get; set; }
		public Guid LevelId { get; set; }
		public string PipelineCode { get; set; }
		public string PipelineName { get; set; }
		public string LevelOneCode { get; set; }
		public string LevelOneName { get; set; }
		public string LevelTwoName { get; set; }
		public string LevelThreeName { get; set; }
		public string LevelFourName { get; set; }
		public string LevelFiveName { get; set; }
		public Guid? UserId { get; set; }
	}
}
