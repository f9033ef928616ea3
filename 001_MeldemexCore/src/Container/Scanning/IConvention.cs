/*
 * A registration rule applied to one scanned type against a container.
 */
using System;

namespace Meldemex.Core.Container.Scanning
{
    public interface IConvention
    {
        void Register(IConfigContainer container, Type type);
    }
}
