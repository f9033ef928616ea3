/*
 * Creates instances of a concrete type. It picks the public constructor with the most parameters,
 * compiles a delegate for it once, and fills its arguments from the resolution scope. An open
 * generic type is closed for each request from the generic arguments of the request's plugin type,
 * and each closed form is cached with its own constructor data. When an interceptor is set, it
 * replaces the compiled delegate. Equality rests on the activated type and the registry key.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.Container.Activators
{
	public class TypeActivator : ITypeActivator, IEquatable<TypeActivator>
	{
		/// <summary>
		/// Computed once in the constructor and reused by GetHashCode and as a quick first check in
		/// Equals.
		/// </summary>
		private readonly int _cachedHashCode;
		private readonly IFastTypeReflector ftReflector;
		/// <summary>
		/// Maps each request key to its closed generic type info; it is created on first use and
		/// only ever used for open generic types.
		/// </summary>
		private ConcurrentDictionary<RegistryKey, TypeActivatorTypeInfo> resolvedGenerics;
		private readonly TypeActivatorTypeInfo typeInfo;
		/// <summary>
		/// Guards only the one-time creation of resolvedGenerics; constructor resolution locks each
		/// type info's own SyncRoot instead.
		/// </summary>
		private readonly object syncRoot = new object();

		public TypeActivator(IFastTypeReflector ftReflector, RegistryKey key, Type typeToActivate, IActivatorInterceptor interceptor = null)
		{
			if (typeToActivate.IsAbstract || typeToActivate.IsInterface)
			{
				throw new Exception("Type to activate cannot be abstract or an interface.");
			}

			if (ftReflector == null)
			{
				throw new ArgumentNullException("ftReflector");
			}
			
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			this.ftReflector = ftReflector;
			Key = key;
			_cachedHashCode = key.GetHashCode()
				^ typeToActivate.GetHashCode()
				^  key.GetHashCode()
				^ 8941;
			// Constructor data is left empty here and filled on the first Activate; SyncRoot is
			// the lock that ResolveConstructor takes.
			typeInfo = new TypeActivatorTypeInfo()
			{
				Type = typeToActivate,
				IsGenericTypeDefinition = typeToActivate.IsGenericTypeDefinition,
				ActivatorInterceptor = interceptor,
				SyncRoot = new object(),
			};
		}
		
		public TypeActivatorTypeInfo TypeActivatorTypeInfo
		{
			get { return typeInfo; }
		}

		public Type TypeToActivate
		{
			get { return typeInfo.Type; }
		}

		public RegistryKey Key { get; private set; }

		/// <summary>
		///		Creates an instance of this type with the type parameters determined by requestKey.
		///		The constructor parameters are resolved from the scope and passed into the compiled
		///		constructor delegate, or into the activator interceptor when one is set.
		/// </summary>
		public ObjectInstanceCacheItem Activate(RegistryKey requestKey, IResolutionScope context)
		{
			// An open generic is swapped for the closed type info that matches this request, for
			// example Repo<> becomes Repo<Order>; other types use the stored info directly.
			var activatedTypeInfo = this.typeInfo.IsGenericTypeDefinition
				? ResolveGenericType(typeInfo, requestKey)
				: typeInfo;
			
			// This unlocked check skips the lock once constructor data exists; ResolveConstructor
			// checks again under the lock, so each type info selects its constructor only once.
			if (activatedTypeInfo.DelegateInfo == null)
			{
				ResolveConstructor(activatedTypeInfo);
			}

			// Arguments are resolved from the scope again on every activation, in the
			// constructor's parameter order.
			var parameters = new object[activatedTypeInfo.Parameters.Length];
			for (var i = 0; i < activatedTypeInfo.Parameters.Length; i++)
			{
				parameters[i] = ResolveParameter(context, activatedTypeInfo.Parameters[i]);
			}

			object result;

			// The interceptor is read from the base type info, because closed generic infos never
			// get one, so it also applies to every closed form; it receives the concrete type and
			// the resolved arguments.
			if (typeInfo.ActivatorInterceptor != null)
			{
				result = typeInfo.ActivatorInterceptor.Process(activatedTypeInfo.Type, parameters);
			}
			else
			{
				result = activatedTypeInfo.Delegate(parameters);
			}
			
			// The cache key carries the closed generic arguments, which stay null for a
			// non-generic type.
			var cacheKey = new ObjectInstanceCacheKey(requestKey, activatedTypeInfo.GenericArguments, false, this);

			return new ObjectInstanceCacheItem(cacheKey, result, true, true);
		}
		
		/// <summary>
		/// A plain parameter needs one Get. A collection parameter first tries a registration of
		/// the exact collection type. Otherwise every registration of the element type is
		/// collected, cast with Enumerable.Cast&lt;T&gt; and, for arrays, copied with
		/// ToArray&lt;T&gt;. For example, an IFoo[] parameter with two IFoo registrations gets an
		/// IFoo[2].
		/// </summary>
		private object ResolveParameter(IResolutionScope scope, TypeActivatorParameterInfo parameterInfo)
		{
			if (parameterInfo.IsArray == false
				&& parameterInfo.IsIEnumerable == false)
			{
				// Not an array or generic IEnumerable, do a simple resolve.
				var parameterKey = new RegistryKey(null, parameterInfo.ResolvedParameterType);
				return scope.Get(parameterKey);
			}

			// It is type of array or generic IEnumerable, check if we can resolve it via explicitly via IEnumerable<T>
			// T[] or IEnumerable<T> is in our list, just return it.
			var collectionKey = new RegistryKey(null, parameterInfo.ParameterInfo.ParameterType);

			object explicitlyResolved;
			if (scope.TryGet(collectionKey, out explicitlyResolved))
			{
				return explicitlyResolved;
			}

			// Resolve the child type then cast it to the appropriate type.
			var elementKey = new RegistryKey(null, parameterInfo.ResolvedParameterType);
			// Having no registrations gives an empty collection rather than a failure, so an
			// IFoo[] parameter then gets an empty IFoo[].
			if (scope.TryGetAll(elementKey, out object[] resolvedEnumerable) == false)
			{
				resolvedEnumerable = new object[0];
			}
			
			var r = parameterInfo.CastToEnumerableMethodInfo.Invoke(
				null,
				new object[] {resolvedEnumerable}
			);
			
			// Cast returns a lazy sequence, which ToArray<T> then turns into a real typed array
			// for array parameters.
			if (parameterInfo.IsArray)
			{
				r = parameterInfo.ToArrayMethodInfo.Invoke(
					null,
					new[] {r}
				);
			}
			
			return r;
		}

		/// <summary>
		/// Closes the open type with the plugin type's generic arguments, in order: Repo&lt;&gt;
		/// requested as IRepo&lt;Order&gt; gives Repo&lt;Order&gt;. MakeGenericType throws when the
		/// count or constraints of those arguments do not fit the open type.
		/// </summary>
		private TypeActivatorTypeInfo ResolveGenericType(TypeActivatorTypeInfo ti, RegistryKey requestKey)
		{
			if (resolvedGenerics == null)
			{
				InitCache();
			}

			// Closed forms are cached per request key, so each key builds its type info and
			// constructor data only once.
			if (resolvedGenerics.TryGetValue(requestKey, out TypeActivatorTypeInfo typeActivatorTypeInfo))
			{
				return typeActivatorTypeInfo;
			}

			if (requestKey.PluginType == null)
			{
				throw new Exception(
					string.Format(
						"The request does not contain a Type that can be used to realize the type parameters for {0} (an open generic).",
						ti.Type.Name)
				);
			}

			if (requestKey.PluginType.IsGenericType == false)
			{
				throw new Exception("Expected request type to be generic type but was " + requestKey.PluginType);
			}

			var genericArgs = requestKey.PluginType.GetGenericArguments();

			typeActivatorTypeInfo = new TypeActivatorTypeInfo
			{
				Type = ti.Type.MakeGenericType(genericArgs),
				IsGenericTypeDefinition = true,
				GenericArguments = genericArgs,
				SyncRoot = new object()
			};

			// When two threads race, both build an info, but GetOrAdd stores one of them and
			// returns it to both.
			typeActivatorTypeInfo = resolvedGenerics.GetOrAdd(requestKey, typeActivatorTypeInfo);

			return typeActivatorTypeInfo;
		}
		
		/// <summary>
		/// Fills the constructor, the parameter metadata and the compiled delegate of a type info
		/// while holding its lock; callers check DelegateInfo before they call it.
		/// </summary>
		private void ResolveConstructor(TypeActivatorTypeInfo ti)
		{
			lock (ti.SyncRoot)
			{
				if (ti.DelegateInfo != null)
				{
					return;
				}

				// GetConstructors returns public instance constructors only, so a type with only
				// non-public constructors fails below.
				var constructors = ti.Type.GetConstructors();

				if (constructors == null || constructors.Length == 0)
				{
					throw new InvalidOperationException(string.Format(
						"No public constructors exist for the Type {0}", ti.Type.Name)
					);
				}

				// Let's select the constructor with the most parameters.
				var define = constructors
					.Select(x => new { ConstructorInfo = x, Parameters = x.GetParameters() })
					.OrderBy(x => x.Parameters == null ? 0 : x.Parameters.Length)
					.ToList()
					.Last();

				// When several constructors share the highest parameter count, OrderBy keeps their
				// reflection order and Last takes the final one, so the choice depends on the
				// order GetConstructors returns.
				ti.ConstructorInfo = define.ConstructorInfo;
				ti.Parameters = define.Parameters
					.Select(CreateTypeActivatorParameterInfo)
					.ToArray();
				
				// The compiled delegate takes the arguments as one object array in parameter
				// order.
				var delegateInfo = ftReflector.GetConstructorDelegate(
					ti.ConstructorInfo, typeof(Func<object[], object>)
				);
				
				// Delegate is assigned before DelegateInfo, so a thread passing the unlocked check
				// in Activate sees Delegate already set.
				ti.Delegate = (Func<object[], object>) delegateInfo.CompiledExpression;
				ti.DelegateInfo = delegateInfo;
			}
		}

		private static TypeActivatorParameterInfo CreateTypeActivatorParameterInfo(
			ParameterInfo x)
		{
			// Open generic definitions only match themselves here, so only a parameter declared
			// exactly as IEnumerable<T> counts; List<T> or ICollection<T> parameters are resolved
			// as plain types.
			var isIEnumerable = x.ParameterType.IsGenericType
				&&  typeof (IEnumerable<>).IsAssignableFrom(
						x.ParameterType.GetGenericTypeDefinition());

			var ti = new TypeActivatorParameterInfo
			{
				ParameterInfo = x,
				ResolvedParameterType = x.ParameterType,
				IsIEnumerable = isIEnumerable,
				IsArray = x.ParameterType.IsArray
			};

			if (ti.IsIEnumerable)
			{
				// The element type becomes the key for the registrations, for example
				// IEnumerable<IFoo> gives IFoo.
				ti.ResolvedParameterType = ti.ParameterInfo.ParameterType.GetGenericArguments()[0];
				ti.CastToEnumerableMethodInfo = typeof (Enumerable)
					.GetMethod("Cast", BindingFlags.Public | BindingFlags.Static)
					.MakeGenericMethod(ti.ResolvedParameterType);
			}

			if (ti.IsArray)
			{
				// Array types are not generic, so they reach only this branch; the element type
				// comes from GetElementType, for example IFoo[] gives IFoo.
				ti.ResolvedParameterType = ti.ParameterInfo.ParameterType.GetElementType();

				ti.ToArrayMethodInfo = typeof (Enumerable)
					.GetMethod("ToArray", BindingFlags.Public | BindingFlags.Static)
					.MakeGenericMethod(ti.ResolvedParameterType);

				ti.CastToEnumerableMethodInfo = typeof (Enumerable)
					.GetMethod("Cast", BindingFlags.Public | BindingFlags.Static)
					.MakeGenericMethod(ti.ResolvedParameterType);
			}
			return ti;
		}

		/// <summary>
		/// Checks again under the lock, so concurrent first requests for open generics all share
		/// one dictionary.
		/// </summary>
		private void InitCache()
		{
			lock (syncRoot)
			{
				if (resolvedGenerics != null)
				{
					return;
				}

				resolvedGenerics = new ConcurrentDictionary<RegistryKey, TypeActivatorTypeInfo>();
			}
		}

		/// <summary>
		/// Affects every later activation, including those of closed generic forms, since Activate
		/// reads the interceptor from this base info.
		/// </summary>
		public void SetActivatorInterceptor(IActivatorInterceptor activatorInterceptor)
		{
			typeInfo.ActivatorInterceptor = activatorInterceptor;
		}

		public bool Equals(TypeActivator other)
		{
			if ((object)other == null)
			{
				return false;
			}

			if ((object)this == (object)other)
			{
				return true;
			}

			// The cached hashes are compared first as a cheap way to reject a mismatch before the
			// type and key checks.
			if (_cachedHashCode != other._cachedHashCode)
			{
				return false;
			}

			if (typeInfo.Type != other.typeInfo.Type)
			{
				return false;
			}

			return Key.Equals(other.Key);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return Equals(obj as TypeActivator);
		}

		public override int GetHashCode()
		{
			return _cachedHashCode;
		}

		public static bool operator ==(TypeActivator left, TypeActivator right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(TypeActivator left, TypeActivator right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			return GetType().Name + ":" + typeInfo.Type.Name;
		}
	}

	/// <summary>
	/// Holds the per-type data TypeActivator works with; ResolveConstructor fills ConstructorInfo,
	/// Parameters, Delegate and DelegateInfo, and Activate relies on them afterwards.
	/// </summary>
	public class TypeActivatorTypeInfo
	{
		public RegistryKey Key { get; set; }
		public Type Type { get; set; }
		public bool IsGenericTypeDefinition { get; set; }
		public Type[] GenericArguments { get; set; }
		public IFtrDelegateInfo DelegateInfo { get; set; }
		public Func<object[], object> Delegate { get; set; }
		public ConstructorInfo ConstructorInfo { get; set; }
		public TypeActivatorParameterInfo[] Parameters { get; set; }
		public object SyncRoot { get; set; }
		public bool ImplementsIScoped { get; set; }
		public IActivatorInterceptor ActivatorInterceptor { get; set; }
	}

	/// <summary>
	/// For collection parameters, ResolvedParameterType is the element type and the Cast and
	/// ToArray method infos are set; for plain parameters it is the parameter type and those infos
	/// stay null.
	/// </summary>
	public class TypeActivatorParameterInfo
	{
		public ParameterInfo ParameterInfo { get; set; }
		public bool IsIEnumerable { get; set; }
		public bool IsArray { get; set; }
		public Type ResolvedParameterType { get; set; }
		public MethodInfo CastToEnumerableMethodInfo { get; set; }
		public MethodInfo ToArrayMethodInfo { get; set; }
	}
}
