/*
 * Builds a MatrixProperty from the given parent name, the column's Name and the simple name of
 * traitType; for example, typeof(System.String) gives "String".
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public static class MetaPropertyColumnExtensions
    {
        public static MatrixProperty ToMatrixProperty(this MetaPropertyColumn m, string parentName, Type traitType)
        {
            return new MatrixProperty(parentName, m.Name, traitType.Name);
        }
    }
}
