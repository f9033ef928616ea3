using System;

namespace Ixrorio.Core.Annotations {
	/// <summary>
	/// Values are powers of two so they combine; Default is Access | Assign |
	/// InstantiatedWithFixedConstructorSignature, that is 1 | 2 | 4 = 7.
	/// </summary>
	[Flags]
	public enum ImplicitUseKindFlags {
		/// <summary>Default behavior</summary>
		Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
		/// <summary>Only entity marked with attribute considered used.</summary>
		Access = 1,
		/// <summary>Indicates implicit assignment to a member.</summary>
		Assign = 2,
		/// <summary>
		/// Indicates implicit instantiation of a type with fixed constructor signature.
		/// That means any unused constructor parameters won't be reported as such.
		/// </summary>
		InstantiatedWithFixedConstructorSignature = 4,
		/// <summary>
		/// Indicates implicit instantiation of a type.
		/// </summary>
		InstantiatedNoFixedConstructorSignature = 8,
	}

	/// <summary>
	/// WithMembers is Itself | Members, that is 1 | 2 = 3.
	/// </summary>
	[Flags]
	public enum ImplicitUseTargetFlags {
		/// <summary>Default behavior</summary>
		Default = Itself,
		/// <summary>Mark the attributed type itself, not its members.</summary>
		Itself = 1,
		/// <summary>Mark the type's members as used.</summary>
		Members = 2,
		/// <summary>Mark the type and all its members.</summary>
		WithMembers = Itself | Members
	}
}
