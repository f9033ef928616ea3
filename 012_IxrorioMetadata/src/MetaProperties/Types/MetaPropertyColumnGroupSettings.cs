/*
 * Defines nine property customization column groups as enumeration instances. Each pairs a
 * PropertyCustomizationGroup with an ordering value, a color name and two flags. Lookups find a
 * group by its name, which comes from the group enum's ToString, either from a string or from an
 * enum value.
 */
namespace Ixrorio.Metadata.MetaProperties.Types
{
   using System.Collections.Concurrent;
   using System.Collections.Generic;
   using System.Linq;
   using Meldemex.Core.Enumeration;
   using MetaPropertyAttributes;

   public class MetaPropertyColumnGroupSettings : Enumeration<MetaPropertyColumnGroupSettings>
   {
      /// <summary>
      /// The base name and the Name property both come from groupEnum.ToString(), so WithName and
      /// ForGroup match on the same text.
      /// </summary>
      public MetaPropertyColumnGroupSettings(int value, PropertyCustomizationGroup groupEnum, string color, bool isAvailable = false, bool isFixedColumnGroup = false)
         : base(value, groupEnum.ToString())
      {
         this._groupEnum = groupEnum;
         Color = color;
         IsAlwaysAvailable = isAvailable;
         IsFixedColumnGroup = isFixedColumnGroup;
      }

      /// <summary>
      /// Only General is both always available and a fixed column group; every other group keeps
      /// the false defaults.
      /// </summary>
      public static MetaPropertyColumnGroupSettings General = new MetaPropertyColumnGroupSettings(2, PropertyCustomizationGroup.General, "Black", true, true);
      public static MetaPropertyColumnGroupSettings Grids = new MetaPropertyColumnGroupSettings(5, PropertyCustomizationGroup.Grids, "ForestGreen");
      public static MetaPropertyColumnGroupSettings System = new MetaPropertyColumnGroupSettings(8, PropertyCustomizationGroup.System, "Crimson");
      public static MetaPropertyColumnGroupSettings PickListOption = new MetaPropertyColumnGroupSettings(6, PropertyCustomizationGroup.PickListOption, "Cyan");

      public static MetaPropertyColumnGroupSettings FieldComputer = new MetaPropertyColumnGroupSettings(3, PropertyCustomizationGroup.FieldComputer, "DarkViolet");
      public static MetaPropertyColumnGroupSettings Graph = new MetaPropertyColumnGroupSettings(4, PropertyCustomizationGroup.Graph, "RoyalBlue");
      /// <summary>
      /// Values run from 0 to 8 with no gaps: Bridge 0, Bullhorn 1, General 2 and so on up to
      /// System 8. AllGroups sorts by these values.
      /// </summary>
      public static MetaPropertyColumnGroupSettings Bridge = new MetaPropertyColumnGroupSettings(0, PropertyCustomizationGroup.Bridge, "DarkGoldenrod");
      public static MetaPropertyColumnGroupSettings Bullhorn = new MetaPropertyColumnGroupSettings(1, PropertyCustomizationGroup.Bullhorn, "DarkOrange");
      public static MetaPropertyColumnGroupSettings Reports = new MetaPropertyColumnGroupSettings(7, PropertyCustomizationGroup.Reports, "MediumBlue");

      public string Name => _groupEnum.ToString();
      public string Color { get; private set; }
      public bool IsAlwaysAvailable { get; private set; }
      public bool IsFixedColumnGroup { get; private set; }

      private readonly PropertyCustomizationGroup _groupEnum;

      private static IEnumerable<MetaPropertyColumnGroupSettings> AllGroups => _allGroups;
      /// <summary>
      /// Static initializers run in textual order, so all nine instances above already exist when
      /// this initializer calls GetAll.
      /// </summary>
      private static readonly IEnumerable<MetaPropertyColumnGroupSettings> _allGroups = new ConcurrentBag<MetaPropertyColumnGroupSettings>(GetAll().OrderBy(g => g.Value).ToList());


      public static MetaPropertyColumnGroupSettings WithName(string name)
      {
         // The match is exact and case-sensitive. A name that matches no group makes First throw
         // InvalidOperationException, and the same happens in ForGroup.
         return GetAll().First(x => x.Name == name);
      }

      public static MetaPropertyColumnGroupSettings ForGroup(PropertyCustomizationGroup group)
      {
         return AllGroups.First(x => x.Name == group.ToString());
      }
   }
}
