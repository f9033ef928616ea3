using System;
using System.Collections.Generic;

namespace Meldemex.Core.Container.Scanning
{
	/// <summary>
	///  Used to set inclusion and exclusion criteria for convention registrations.
	/// </summary>
	public class ConventionConfig : IConventionConfig
	{
		/// <summary>
		/// Both lists keep insertion order and accept duplicates. How they are combined is decided
		/// by the caller.
		/// </summary>
		private readonly List<Func<Type, bool>> _includeWhens = new List<Func<Type, bool>>();
		private readonly List<Func<Type, bool>> _excludeWhens = new List<Func<Type, bool>>();

		/// <summary>
		///   Returns all 'include when' condition functions.
		/// </summary>
		public IEnumerable<Func<Type, bool>> GetIncludeWhens()
		{
			return _includeWhens;
		}

		/// <summary>
		///   Returns all 'exclude when' condition functions.
		/// </summary>
		public IEnumerable<Func<Type, bool>> GetExcludeWhens()
		{
			return _excludeWhens;
		}

		/// <summary>
		///   Include types when this function returns true.
		/// </summary>
		public void IncludeWhen(Func<Type, bool> func)
		{
			_includeWhens.Add(func);
		}

		/// <summary>
		///   Include types implementing T.
		/// </summary>
		public void IncludeWhenAssignableTo<T>()
		{
			// Matches T itself as well as every type assignable to it.
			this._includeWhens.Add(t => typeof(T).IsAssignableFrom(t));
		}

		/// <summary>
		///   Exclude types when this function returns true.
		/// </summary>
		public void ExcludeWhen(Func<Type, bool> func)
		{
			_excludeWhens.Add(func);
		}

		/// <summary>
		/// Exclude types implementing T.
		/// </summary>
		public void ExcludeWhenAssignableTo<T>()
		{
			this._excludeWhens.Add(t => typeof(T).IsAssignableFrom(t));
		}
	}
}
