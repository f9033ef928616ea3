using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Contracts.Query.Mileposts.Primitives
{
   /// <summary>
   /// Supported pipeline location identifier formats.
   /// </summary>
   public class LocationIdentifierCode
   {
      /// <summary>
      /// Metric milepost format.
      /// Example: 123.4567890
      /// </summary>
      public const string Metric = "MM";

      /// <summary>
      /// 4 decimal place format.
      /// Example: 123.4567890
      /// </summary>
      public const string FourDecimal = "SF";

      /// <summary>
      /// Location Id format.
      /// Example: 123.4567890
      /// </summary>
      public const string LocationId = "SI";

      /// <summary>
      /// 3 decimal place format.
      /// Example: 123.456789
      /// </summary>
      public const string ThreeDecimal = "SM";

      /// <summary>
      /// Phillips milepost format.
      /// Example: 1+234
      /// </summary>
      public const string Phillips = "SP";

      /// <summary>
      /// Reading number format
      /// Example: 1234.56789
      /// </summary>
      public const string ReadingNumber = "SR";

      /// <summary>
      /// Station number format.
      /// Example: 123.45789
      /// </summary>
      public const string StationNumber = "SS";

      /// <summary>
      /// Williams milepost format.
      /// Example: 1+234B
      /// </summary>
      public const string Williams = "SW";

      /// <summary>
      /// Metric milepost format.
      /// Example: 123.456789
      /// </summary>
      public const string MetricSix = "M6";
      
      /// <summary>
      /// All supported location identifier formats for <see cref="Ixrorio.Core.Primitives.LineSpecialty.Pipeline"/> type.
      /// </summary>
      public static IEnumerable<string> Enumerate()
      {
         // Reflection returns every public static field, so any public static field added here is
         // returned as a code too. Constants have no instance, hence GetValue(null). A field
         // holding null would make ToString throw. GetFields does not guarantee declaration order,
         // so callers must not rely on the order of the result.
         return
            typeof(LocationIdentifierCode).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                                          .Select(x => x.GetValue(null).ToString()).ToArray();
      }
   }
}
