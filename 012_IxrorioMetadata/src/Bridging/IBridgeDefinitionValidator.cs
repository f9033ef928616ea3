/*
 * Declares a validator with one Validate overload per model kind, each returning an array of
 * results, beside an enum that names bridge validation categories.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.Bridging {
	public interface IBridgeDefinitionValidator {
		BridgeValidationResult[] Validate(BridgeDefinitionValidator.Model model);
		BridgeValidationResult[] Validate(BridgeDefinitionValidator.ExternalModel model);
	}

	public enum BridgeValidationType {
		General,
		InvalidFile,
		UnMapped,
		Required,
		RequiredKey,
		NonUniqueMap
	}
}
