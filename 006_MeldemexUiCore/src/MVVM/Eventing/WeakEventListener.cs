using System;

namespace Meldemex.Ui.Core.MVVM.Eventing
{
	/// <summary>
	/// Generic base class for weak event listeners that is used to hook up events without
	/// giving hard references to the listener.
	/// </summary>
	/// <typeparam name="TInstance">
	/// The class containing the method the that will be called when the event is fired.
	///</typeparam>
	/// <typeparam name="TEventArgs">
	/// The event argument type of this event.
	///</typeparam>
	public sealed class WeakEventListener<TInstance, TSource, TEventArgs> : WeakEventListenerBase where TInstance : class
	{
		#region Fields

		/// <summary>
		/// WeakReference to the listener object.
		/// </summary>
		private WeakReference _weakInstance;

		/// <summary>
		/// The source object of the event.
		/// </summary>
		private TSource _source;

		/// <summary>
		/// Holds the action to invoke when the event is raised.
		/// </summary>
		private Action<TInstance, object, TEventArgs> _onEventAction;

		/// <summary>
		/// Holds the action to unregister the event handler from the event.
		/// </summary>
		private Action<WeakEventListener<TInstance, TSource, TEventArgs>, TSource> _onDetachAction;

		#endregion Fields
		
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="instance">
		/// The instance that handles the event.
		/// </param>
		/// <param name="source">
		/// The source that may raise the event. This should be static or have a lifetime that is equal
		/// to or greater than the listener for the event to get unregistered and to make the listener
		/// elegible for garbage collection.
		/// </param>
		public WeakEventListener(TInstance instance, TSource source)
		{
			// Both checks run before any field is set, so a failed call leaves nothing half built.
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// Only a weak reference to the handler instance is kept, so being subscribed does not
			// keep it alive. The source is held strongly because Detach needs it.
			_weakInstance = new WeakReference(instance);
			_source = source;
		}

		#endregion Constructors

		#region PublicProperties

		/// <summary>
		/// Gets or sets the action to invoke when the event is raised.
		/// </summary>
		public Action<TInstance, object, TEventArgs> OnEventAction
		{
			get 
			{
				return _onEventAction;
			}

			set 
			{
				// A non-static delegate holds its Target strongly. Such a delegate would pin the
				// listener's owner and defeat the weak reference. Null is allowed and means no
				// action.
				if (value != null && !value.Method.IsStatic)
				{
					throw new ArgumentException("OnEventAction method must be static otherwise the event WeakEventListner class does not prevent memory leaks.");
				}
				_onEventAction = value; 
			}
		}

		/// <summary>
		/// Gets or sets the action to invoke to unregister the event.
		/// </summary>
		public Action<WeakEventListener<TInstance, TSource, TEventArgs>, TSource> OnDetachAction
		{
			get 
			{
				return _onDetachAction;
			}

			set
			{
				// The same static rule applies here, so the detach callback cannot hold a strong
				// reference to the instance.
				if (value != null && !value.Method.IsStatic)
				{
					throw new ArgumentException("OnDetachAction method must be static otherwise the event WeakEventListner cannot guarantee to unregister the handler.");
				}
				_onDetachAction = value; 
			}
		}

		#endregion PublicProperties

		#region PublicMethods

		/// <summary>
		/// Called when the event is raised.
		/// </summary>
		/// <param name="source">source of the originating event.</param>
		/// <param name="eventArgs">The event data.</param>
		public void OnEvent(object source, TEventArgs eventArgs)
		{
			// Target is read once into a local, which keeps the instance alive from the null check
			// through the call.
			TInstance target = (TInstance) _weakInstance.Target;
			// After the instance is collected, the listener stays attached until the next event
			// arrives. It detaches on that event, so dead listeners build up on sources that stop
			// raising.
			if (target != null)
			{
				// The listener instance is still alive. Just invoke the action.
				if (OnEventAction != null)
				{
					OnEventAction(target, source, eventArgs);
				}
			}
			else
			{
				// We do not need to execute the code as the instance is not alive anymore.
				this.Detach();
			}
		}

		/// <summary>
		/// Detaches the eventhandler from the source object.
		/// </summary>
		public override void Detach()
		{
			if (OnDetachAction != null)
			{
				OnDetachAction(this, _source);
				// Clearing the action makes Detach a no-op on later calls, whether they come from
				// the owner or from OnEvent.
				OnDetachAction = null;
			}
		}

		#endregion PublicMethods
	}

	/// <summary>
	/// Non generic base class for weak event listerns.
	/// </summary>
	public abstract class WeakEventListenerBase
	{
		/// <summary>
		/// Lets callers store and detach listeners without knowing the generic arguments.
		/// </summary>
		public abstract void Detach();
	}
}
