/*
 * Maps a data use type to the editor type for a field. Normal, and any value without its own case
 * (including undefined enum values), falls through to the normal editor.
 */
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
				case PropertyDataUseType.Calculated:
					return FieldEditorType.Calculation;
				case PropertyDataUseType.Validated:
					return FieldEditorType.Picklist;
				case PropertyDataUseType.Milepost:
					return FieldEditorType.MilePost;
				case PropertyDataUseType.Normal:
				default:
					return FieldEditorType.Normal;
			}
		}
	}
}
