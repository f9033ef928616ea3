using System;
using System.CodeDom.Compiler;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum BasedOnModeType
	{
		SelectedROW,
		Route,
		Schedule
	}

	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum ThemeOutputType
	{
		Grid,
		Columnar,
		Summary,
		Graph,
		FieldComputer,
		GridSort,
		ColumnarSort,
		FieldComputerSort
	}
}
