/*
 * Reads the global hierarchy system options and exposes them as typed properties, by name, or as
 * one settings object. Every property getter creates a fresh options provider from the injected
 * factory and reads one global option, so nothing is cached here. The five level labels fall back
 * to fixed defaults when the stored text is null or whitespace. GetHierarchOption dispatches on
 * the names listed in HierarchyOptionNames. GetHierarchySettings gathers all of them except Levels
 * into a snapshot whose values cannot be changed from outside.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.IO;
using Meldemex.Core;
using Meldemex.Core.Container;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Metadata.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using static Ixrorio.Core.SystemOptions.SystemOptionsProviderExtensions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	using Hierarchy = Ixrorio.Metadata.SystemOptions.Options.Hierarchy;

	public class HierarchyOptionsHelper : IHierarchyOptionsHelper, ISystemOptionsGroup
	{
		private readonly IFactory<ISystemOptionsProvider> _systemOptionsProviderFactory;

		public HierarchyOptionsHelper(
			IFactory<ISystemOptionsProvider> systemOptionsProviderFactory
        )
		{
			_systemOptionsProviderFactory = systemOptionsProviderFactory;
		}

		public int LevelsAsInt
		{
			// Same option as Levels, cast from the HierarchyLevels enum to its underlying int
			// value.
			get { return (int)_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Levels>().Value; }
		}

		public HierarchyLevels Levels
		{
			get { return _systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Levels>().Value; }
		}

		public string Level1
		{
			// A blank stored label falls back to the default: a Level1 value of "  " returns
			// "ROW", while "Region" is returned as is.
			get { return GetStringValueOrDefault(_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Level1>().Value, "ROW"); }
		}

		public string Level2
		{
			get { return GetStringValueOrDefault(_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Level2>().Value, "Category"); }
		}

		public string Level3
		{
			get { return GetStringValueOrDefault(_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Level3>().Value, "Level 3"); }
		}

		public string Level4
		{
			get { return GetStringValueOrDefault(_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Level4>().Value, "Level 4"); }
		}

		public string Level5
		{
			get { return GetStringValueOrDefault(_systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.Level5>().Value, "Level 5"); }
		}

		public bool HideParallelLines
		{
			get { return _systemOptionsProviderFactory.Create().GetGlobalOption<Hierarchy.HideParallelLines>().Value; }
		}
		
		public string[] HierarchyOptionNames
		{
			// Must stay in step with the cases in GetHierarchOption; a name listed here but
			// missing there would throw.
			get { return new[] { "LevelsAsInt", "Levels", "Level1", "Level2", "Level3", "Level4", "Level5", "HideParallelLines" }; }
		}

		public object GetHierarchOption(string name)
		{
			switch (name)
			{
				case "LevelsAsInt":
					return LevelsAsInt;
				case "Levels":
					return Levels;
				case "Level1":
					return Level1;
				case "Level2":
					return Level2;
				case "Level3":
					return Level3;
				case "Level4":
					return Level4;
				case "Level5":
					return Level5;
				case "HideParallelLines":
					return HideParallelLines;
				default:
					// Any name outside the list lands here, including null and names that differ
					// only in case, because the switch compares exactly.
					throw new ArgumentOutOfRangeException("'" + name + "' is not a supported member of IHierarchyOptionsHelper");
			}
		}
		private string GetStringValueOrDefault(string value, string defaultString)
		{
			return String.IsNullOrWhiteSpace(value) ? defaultString : value;
		}

		public HierarchySettings GetHierarchySettings()
		{
			// Each argument reads its property in turn, so building one snapshot creates seven
			// providers and does seven option lookups.
			return new HierarchySettings(
				LevelsAsInt,
				Level1,
				Level2,
				Level3,
				Level4,
				Level5,
				HideParallelLines);
		}
		
		public class HierarchySettings
		{
			public int LevelsAsInt { get; private set; }
			public string Level1 { get; private set; }
			public string Level2 { get; private set; }
			public string Level3 { get; private set; }
			public string Level4 { get; private set; }
			public string Level5 { get; private set; }
			public bool HideParallelLines { get; private set; }

			public HierarchySettings(
				int levelsAsInt,
				string level1,
				string level2,
				string level3,
				string level4,
				string level5,
				bool hideParallelLines)
			{
				LevelsAsInt = levelsAsInt;
				Level1 = level1;
				Level2 = level2;
				Level3 = level3;
				Level4 = level4;
				Level5 = level5;
				HideParallelLines = hideParallelLines;
			}
		}
	}
}
