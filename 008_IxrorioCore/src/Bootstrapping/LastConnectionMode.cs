using System;
using System.CodeDom.Compiler;

namespace Ixrorio.Core.Bootstrapping {
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [Serializable()]
    public enum LastConnectionMode {

        Primary,

        Subscription,
    }
}
