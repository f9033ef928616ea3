using System;
using System.CodeDom.Compiler;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
	[Serializable]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	public enum BasedOnModeType
	{
		SelectedROW,
		Route,
		Schedule,
		Exported
	}
}
