/*
 * Decides whether the current grid row's pipeline is among the pipelines the current user profile
 * may access. It uses two caches stored on the IMatrix through GetOrAddCacheValue. One is a
 * PipelineSetCache keyed by user profile id, holding the pipeline ids returned by
 * IPipelineAccessFromUserProfileProvider. The other is a dictionary from user profile id to a
 * PipelineAccessCache, which holds a yes/no answer per pipeline id. As a result the provider is
 * normally queried once per user per matrix, and membership is tested once per pipeline per user.
 * Both caches follow a TryGet, then build, then TryAdd pattern, so concurrent misses may build the
 * same entry twice; the first add is the one kept.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Security;
using Ixrorio.Metadata.Hierarchy;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
	public static class PipelineAccess
	{
		public static bool HasPipelineAccess(IGridRowExpressionScope scope)
		{
			return GetPipelineAccessDefinition(scope)
				.HasAccess;
		}

		private static PipelineAccessDefinition GetPipelineAccessDefinition(IExpressionScope scope)
		{
			var cache = GetPipelineAccessCache(scope);
			// Unboxing to Guid throws if the row value is null or is not a Guid.
			var pipelineId = (Guid)scope.GetRowValue(Facility_Pipeline.PipelineId);

			if (cache.TryGet(pipelineId, out var result))
			{
				return result;
			}

			// When two threads miss at the same time, both build a result; TryAdd keeps the first,
			// and the losing thread returns its own copy rather than the stored one.
			result = BuildPipelineAccessDefinition(scope, pipelineId);
			// The per-pipeline cache is held per user profile and lives as long as the matrix
			// it is stored on.
			cache.TryAdd(pipelineId, result);

			return result;
		}

		private static PipelineAccessCache GetPipelineAccessCache(IExpressionScope s)
		{
			var userProfileId = s.Get<UserProfileModel>()
				.Id;
			// The outer dictionary's own type serves as its cache key on the matrix, and it holds
			// one PipelineAccessCache per user profile id.
			return s.Get<IMatrix>()
				.GetOrAddCacheValue(typeof(ConcurrentDictionary<Guid, PipelineAccessCache>),
					o => new ConcurrentDictionary<Guid, PipelineAccessCache>())
				.GetOrAdd(userProfileId, id => new PipelineAccessCache());
		}

		private static PipelineAccessDefinition BuildPipelineAccessDefinition(IExpressionScope scope,
			Guid pipelineId)
		{
			var pipelineSet = GetPipelineSetDefinition(scope)
				.PipelineSet;
			// Enumerable.Contains uses the collection's own Contains when the set implements
			// ICollection<Guid>, and a linear scan otherwise.
			var hasAccess = pipelineSet.Contains(pipelineId);

			var result = new PipelineAccessDefinition
			{
				HasAccess = hasAccess
			};

			return result;
		}

		private static PipelineSetDefinition GetPipelineSetDefinition(
			IExpressionScope scope)
		{
			var cache = GetPipelineSetCache(scope);
			var userProfileId = scope.Get<UserProfileModel>()
				.Id;

			if (cache.TryGet(userProfileId, out var result))
			{
				return result;
			}

			result = BuildPipelineSetDefinition(scope);
			cache.TryAdd(userProfileId, result);

			return result;
		}

		private static PipelineSetDefinition BuildPipelineSetDefinition(
			IExpressionScope scope)
		{
			var pipelineSet = scope.Get<IPipelineAccessFromUserProfileProvider>()
				.GetPipelines();

			var result = new PipelineSetDefinition
			{
				PipelineSet = pipelineSet
			};

			return result;
		}

		private static PipelineSetCache GetPipelineSetCache(IExpressionScope s)
		{
			// The PipelineSetCache type is the cache key, so one instance per matrix is shared by
			// all user profiles, which are told apart inside it by id.
			return s.Get<IMatrix>()
				.GetOrAddCacheValue(typeof(PipelineSetCache),
					o => new PipelineSetCache());
		}

		/// <summary>
		/// Wraps a ConcurrentDictionary whose keys are user profile ids, as used in
		/// GetPipelineSetDefinition.
		/// </summary>
		public class PipelineSetCache
		{
			private readonly ConcurrentDictionary<Guid, PipelineSetDefinition> _defs
				= new ConcurrentDictionary<Guid, PipelineSetDefinition>();

			public PipelineSetDefinition GetOrAdd(Guid key,
				Func<Guid, PipelineSetDefinition> addFunc)
			{
				return _defs.GetOrAdd(key, addFunc);
			}

			public bool TryGet(Guid key, out PipelineSetDefinition pipelineSetDefinition)
			{
				return _defs.TryGetValue(key, out pipelineSetDefinition);
			}

			public bool TryAdd(Guid key, PipelineSetDefinition pipelineSetDefinition)
			{
				return _defs.TryAdd(key, pipelineSetDefinition);
			}
		}

		/// <summary>
		/// Wraps a ConcurrentDictionary keyed by pipeline id, scoped to a single user profile by
		/// the outer dictionary.
		/// </summary>
		public class PipelineAccessCache
		{
			private readonly
				ConcurrentDictionary<Guid, PipelineAccessDefinition> _defs
					= new ConcurrentDictionary<Guid, PipelineAccessDefinition>();

			public PipelineAccessDefinition GetOrAdd(Guid key,
				Func<Guid, PipelineAccessDefinition> addFunc)
			{
				return _defs.GetOrAdd(key, addFunc);
			}

			public bool TryGet(Guid key, out PipelineAccessDefinition pipelineAccessDefinition)
			{
				return _defs.TryGetValue(key, out pipelineAccessDefinition);
			}

			public bool TryAdd(Guid key, PipelineAccessDefinition pipelineAccessDefinition)
			{
				return _defs.TryAdd(key, pipelineAccessDefinition);
			}
		}

		public class PipelineSetDefinition
		{
			/// <summary>
			/// Holds the provider's result as returned, without copying it into another collection.
			/// </summary>
			public IEnumerable<Guid> PipelineSet { get; set; }
		}

		public class PipelineAccessDefinition
		{
			public bool HasAccess { get; set; }
		}
	}
}
