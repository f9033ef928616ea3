/*
 * Parses a string into a nullable DateTime, so parsing can yield no date.
 */
using System;

namespace Ixrorio.Core.Images {
    public interface IImageDateParser {
        DateTime? Parse(string str);
    }
}
