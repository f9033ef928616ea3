/*
 * Adapts the license manager to a keep-alive service for concurrent licenses. The adapter switches
 * itself on and off from licensing events. Activation or validation enable it only when the
 * license model is concurrent, and a validated heartbeat always enables it. Every failure, return,
 * loss or server-unavailable event disables it, and each change is republished as an enabled or
 * disabled event. KeepAlive sends a heartbeat only while enabled, and Shutdown and ReleaseCallback
 * each act once and turn the adapter off.
 */
using System;
using System.Threading.Tasks;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Threading;

namespace Meldemex.Core.Licensing.Contracts
{
	public class LicensingKeepAliveServiceAdapter : IKeepAliveServiceAdapter
	{
		private readonly IFactory<ILicenseManager> licenseManagerFactory;
		private readonly ITaskFactoryAdapter taskFactoryAdapter;
		private readonly IAiEventAggregator eventAggregator;
		/// <summary>
		/// Written by the event handlers, Shutdown and ReleaseCallback; KeepAlive reads only this
		/// flag.
		/// </summary>
		private bool enabled;
		/// <summary>
		/// Set only by ReleaseCallback and never cleared, so a release happens at most once per
		/// adapter instance.
		/// </summary>
		private bool released;
		/// <summary>
		/// Set only by Shutdown and never reset, so a later enabling event can turn enabled back on
		/// while this stays true.
		/// </summary>
		private bool shutdown;

		private readonly AiEventSubscription<LicenseActivated> licenseActivatedSubscription;
		private readonly AiEventSubscription<LicenseActivationFailed> licenseActivationFailedSubscription;
		private readonly AiEventSubscription<LicenseValidated> licenseValidatedSubscription;
		private readonly AiEventSubscription<LicenseValidationFailed> licenseValidationFailedSubscription;
		private readonly AiEventSubscription<LicenseReturned> licenseReleasedSubscription;
		private readonly AiEventSubscription<LicenseReturnFailed> licenseReleaseFailedSubscription;

		private readonly AiEventSubscription<ConcurrentLicenseHeartbeatValidated> concurrentLicenseHeartbeatValidatedSubscription;
		private readonly AiEventSubscription<ConcurrentLicenseReturned> concurrentLicenseReturnedSubscription;
		private readonly AiEventSubscription<ConcurrentLicenseReturnFailed> concurrentLicenseReturnFailedSubscription;
		private readonly AiEventSubscription<ConcurrentLicenseLost> concurrentLicenseLostSubscription;
		private readonly AiEventSubscription<UnableToObtainConcurrentLicense> unableToObtainConcurrentLicenseSubscription;
		private readonly AiEventSubscription<LicenseServerUnavailable> licenseServerUnavailableSubscription;

		public LicensingKeepAliveServiceAdapter(IFactory<ILicenseManager> licenseManagerFactory,
										ITaskFactoryAdapter taskFactoryAdapter,
										IAiEventAggregator eventAggregator)
		{
			this.licenseManagerFactory = licenseManagerFactory;
			this.taskFactoryAdapter = taskFactoryAdapter;
			this.eventAggregator = eventAggregator;

			// Subscribing in the constructor means the adapter receives events as soon as it is
			// built. It stays disabled until one of them arrives.
			licenseActivatedSubscription = eventAggregator.Subscribe<LicenseActivated>(Handle);
			licenseActivationFailedSubscription = eventAggregator.Subscribe<LicenseActivationFailed>(Handle);

			licenseValidatedSubscription = eventAggregator.Subscribe<LicenseValidated>(Handle);
			licenseValidationFailedSubscription = eventAggregator.Subscribe<LicenseValidationFailed>(Handle);

			licenseReleasedSubscription = eventAggregator.Subscribe<LicenseReturned>(Handle);
			licenseReleaseFailedSubscription = eventAggregator.Subscribe<LicenseReturnFailed>(Handle);

			concurrentLicenseHeartbeatValidatedSubscription = eventAggregator.Subscribe<ConcurrentLicenseHeartbeatValidated>(Handle);
			concurrentLicenseReturnedSubscription = eventAggregator.Subscribe<ConcurrentLicenseReturned>(Handle);
			concurrentLicenseReturnFailedSubscription = eventAggregator.Subscribe<ConcurrentLicenseReturnFailed>(Handle);
			concurrentLicenseLostSubscription = eventAggregator.Subscribe<ConcurrentLicenseLost>(Handle);
			unableToObtainConcurrentLicenseSubscription = eventAggregator.Subscribe<UnableToObtainConcurrentLicense>(Handle);
			licenseServerUnavailableSubscription = eventAggregator.Subscribe<LicenseServerUnavailable>(Handle);
		}

		public bool IsEnabled => enabled;
		public bool IsReleased => released;
		public bool IsShutdown => shutdown;

		public Task<KeepAliveResponse> KeepAlive(KeepAliveState state)
		{
			// While disabled, no manager is created and no heartbeat is sent; the result is an
			// already completed task carrying false and no status.
			if (!enabled)
			{
				return Task.FromResult(new KeepAliveResponse(false, null));
			}

			return taskFactoryAdapter.Run(() =>
			{
				// A new manager is requested from the factory on each call. The heartbeat result
				// is returned as the status, and the evaluator decides whether a concurrent
				// license is held.
				ILicenseManager licenseManager = licenseManagerFactory.Create();

				LicenseStatus licenseStatus = licenseManager.SendConcurrentLicenseHeartbeat();

				return new KeepAliveResponse(licenseManager.GetLicenseStatusEvaluator().ConcurrentLicenseObtained(), licenseStatus);
			});
		}

		public Task Shutdown(KeepAliveState state, KeepAliveResponse keepAliveResponse)
		{
			if (shutdown || !enabled)
			{
				// Task.WhenAll with no arguments returns an already completed task, so a repeat
				// call or a call while disabled does nothing.
				return Task.WhenAll();
			}

			Task task = taskFactoryAdapter.Run(() =>
			{
				/* nothing to do */
			});

			// The flags change right after the empty task is scheduled, not when it finishes, so a
			// second call made at once already returns the completed task.
			shutdown = true;
			enabled = false;

			return task;
		}

		public Task ReleaseCallback(ReleaseState state)
		{
			if (released || !enabled)
			{
				return Task.WhenAll();
			}

			Task task = taskFactoryAdapter.Run(() =>
			{
				// Returns the license on a background task. released and enabled are set
				// synchronously below, so they are true and false before the return has actually
				// happened.
				licenseManagerFactory.Create().ReleaseConturnLicenseToPool();
			});

			released = true;
			enabled = false;

			return task;
		}


		private void Handle(LicenseActivated message)
		{
			// A non-concurrent license sets enabled to false here without publishing the disabled
			// event.
			enabled = message.LicenseStatus.LicenseModel.ConcurrentLicenseModel;

			if (enabled)
			{
				eventAggregator.Publish(new KeepAliveServiceAdapterEnabled(true));
			}
		}

		private void Handle(LicenseActivationFailed message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(LicenseValidated message)
		{
			enabled = message.LicenseStatus.LicenseModel.ConcurrentLicenseModel;

			if (enabled)
			{
				eventAggregator.Publish(new KeepAliveServiceAdapterEnabled(true));
			}
		}

		private void Handle(LicenseValidationFailed message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(LicenseReturned message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(LicenseReturnFailed message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		/// <summary>
		/// Enables unconditionally, without the license model check that the activation and
		/// validation handlers make.
		/// </summary>
		private void Handle(ConcurrentLicenseHeartbeatValidated message)
		{
			enabled = true;
			eventAggregator.Publish(new KeepAliveServiceAdapterEnabled(true));
		}

		private void Handle(ConcurrentLicenseReturned message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(ConcurrentLicenseReturnFailed message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(ConcurrentLicenseLost message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(UnableToObtainConcurrentLicense message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}

		private void Handle(LicenseServerUnavailable message)
		{
			enabled = false;
			eventAggregator.Publish(new KeepAliveServiceAdapterDisabled());
		}
	}
}
