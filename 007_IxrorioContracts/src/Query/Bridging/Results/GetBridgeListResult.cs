/*
 * Holds the bridge descriptor array given to the constructor; the private setter keeps that
 * reference fixed.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetBridgeListResult
    {
        public GetBridgeListResult(BridgeDescriptor[] bridges)
        {
            Bridges = bridges;
        }

        public BridgeDescriptor[] Bridges { get; private set; }
    }
}
