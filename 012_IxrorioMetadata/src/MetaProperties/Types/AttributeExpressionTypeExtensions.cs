/*
 * Turns a nullable attribute expression kind into a nullable PropertyDataType through a fixed
 * table that covers only the primitive kinds.
 */
namespace Ixrorio.Metadata.MetaProperties.Types
{
   using System;
   using System.Collections.Generic;
   using Ixrorio.Contracts.Domain.PropertySources.Primitives;
   using Ixrorio.Metadata.MetaPropertyAttributes;

   public static class AttributeExpressionTypeExtensions
   {
      /// <summary>
      /// Only Boolean, DateTime, Decimal, Integer and String are listed. Kinds such as
      /// FieldComputerACDC or MilepostFormat have no entry and convert to null.
      /// </summary>
      private static readonly Dictionary<AttributeExpressionType, Type> _convertedTypes = new Dictionary<AttributeExpressionType, Type>
                                                                                          {
                                                                                             {AttributeExpressionType.Boolean, typeof (bool)},
                                                                                             {AttributeExpressionType.DateTime, typeof (DateTime)},
                                                                                             {AttributeExpressionType.Decimal, typeof (decimal)},
                                                                                             {AttributeExpressionType.Integer, typeof (int)},
                                                                                             {AttributeExpressionType.String, typeof (string)}
                                                                                          };

      public static PropertyDataType? ToPropertyDataType(this AttributeExpressionType? attributeExpressionType)
      {
         Type type;
         // Both a null input and an unlisted kind give null. A listed kind goes through its .NET
         // type's ToPropertyDataType, so for example Decimal is first mapped to typeof(decimal).
         return attributeExpressionType.HasValue && _convertedTypes.TryGetValue(attributeExpressionType.Value, out type) ? (PropertyDataType?) type.ToPropertyDataType() : null;
      }
   }
}
