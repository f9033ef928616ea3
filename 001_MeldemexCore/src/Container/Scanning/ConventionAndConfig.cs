/*
 * Pairs an IConvention with an Action that fills a ConventionConfig; both properties stay publicly
 * settable.
 */
using System;

namespace Meldemex.Core.Container.Scanning
{
	public class ConventionAndConfig
	{
		public ConventionAndConfig(IConvention convention, Action<ConventionConfig> config)
		{
			Convention = convention;
			Config = config;
		}

		public IConvention Convention { get; set; }
		public Action<ConventionConfig> Config { get; set; }
	}
}
