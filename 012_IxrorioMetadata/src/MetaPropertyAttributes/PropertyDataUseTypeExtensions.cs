using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
	public static class PropertyDataUseTypeExtensions
	{
		public static FieldEditorType ToFieldEditorType(this PropertyDataUseType dataUseType)
		{
			switch (dataUseType)
			{
				case PropertyDataUseType.Calculation:
					return FieldEditorType.Calculation;
				case PropertyDataUseType.Picklist:
					return FieldEditorType.Picklist;
				case PropertyDataUseType.MilePost:
					return FieldEditorType.MilePost;
				case PropertyDataUseType.Normal:
				default:
					return FieldEditorType.Normal;
			}
		}
	}
}
