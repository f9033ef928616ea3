namespace Ixrorio.Metadata.MetaProperties
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using Meldemex.Core.Collections;

   /// <summary>
   ///    Indexes an item by a specified set of attributes
   /// </summary>
   /// <typeparam name="TKey"> Type of the key used to index the item </typeparam>
   /// <typeparam name="TItem"> Type of the item being attributed </typeparam>
   public class AttributeIndex<TKey, TItem>
   {
      /// <summary>
      /// Declared type of each public property of TItem, keyed by property name; filled once in the
      /// constructor and not read elsewhere in this class.
      /// </summary>
      private readonly Dictionary<string, Type> _attributeType = new Dictionary<string, Type>();

      // Store of keys, pointing to attributes
      private readonly TwoDimHashtable<TKey, string, object> _attributeIndex = new TwoDimHashtable<TKey, string, object>();

      // Attribute value to key lookup, ignoring nulls to value types
      private readonly Dictionary<string, IDictionary> _attributeReverseIndex = new Dictionary<string, IDictionary>();

      // Attribute value to key lookup, only attributes with null values
      private readonly Dictionary<string, HashSet<TKey>> _attributeReverseIndexNull = new Dictionary<string, HashSet<TKey>>();

      /// <summary>
      /// Built on first read of Keys, so keys indexed after that first read never appear in the
      /// returned set.
      /// </summary>
      private readonly Lazy<HashSet<TKey>> _hashSet;

      public AttributeIndex()
      {
         foreach (var property in typeof (TItem).GetProperties())
         {
            this._attributeType[property.Name] = property.PropertyType;
            // One reverse dictionary per property, typed on the property's own type, so value
            // lookups use that type's equality rather than object identity.
            var concreteDictionary = (IDictionary) Activator.CreateInstance(typeof (Dictionary<,>).MakeGenericType(property.PropertyType, typeof (HashSet<TKey>)));
            this._attributeReverseIndex[property.Name] = concreteDictionary;
         }
         // The lazy set snapshots the first-level keys present at the moment Keys is first read.
         this._hashSet = new Lazy<HashSet<TKey>>(() => new HashSet<TKey>(this._attributeIndex.GetFirstLevelKeys()));
      }

      /// <summary>
      ///    Returns the value of a specified attribute on a specific item
      /// </summary>
      /// <param name="key"> The key </param>
      /// <param name="attributeName"> The attribute name </param>
      /// <returns> </returns>
      public object Lookup(TKey key, string attributeName)
      {
         return this._attributeIndex[key, attributeName];
      }

      public HashSet<TKey> Keys
      {
         get { return this._hashSet.Value; }
      }

      /// <summary>
      ///    Given an attribute name and value return the collection of items with that attribute name/value pairing
      /// </summary>
      /// <param name="attributeName"> The attribute name </param>
      /// <param name="value"> The value </param>
      /// <returns> </returns>
      public HashSet<TKey> ReverseLookup(string attributeName, object value)
      {
         // Null values are kept in a separate map because a Dictionary cannot hold a null key.
         if (value == null)
         {
            HashSet<TKey> hashSet;
            this._attributeReverseIndexNull.TryGetValue(attributeName, out hashSet);
            // Returns null, not an empty set, when no item has a null for this attribute, and
            // hands back the live stored set rather than a copy.
            return hashSet;
         }
         IDictionary dictionary;
         if (this._attributeReverseIndex.TryGetValue(attributeName, out dictionary) && dictionary.Contains(value))
         {
            // A copy is returned so callers cannot alter the index through the result.
            return new HashSet<TKey>((HashSet<TKey>)dictionary[value]);
         }
         return new HashSet<TKey>();
      }

      public void IndexItem(TKey key, string attribute, object value)
      {
         // Re-indexing a key overwrites its forward value but does not remove the key from the
         // reverse set of its old value.
         this._attributeIndex[key, attribute] = value;

         if (value == null)
         {
            if (!this._attributeReverseIndexNull.ContainsKey(attribute))
            {
               this._attributeReverseIndexNull[attribute] = new HashSet<TKey>();
            }
            this._attributeReverseIndexNull[attribute].Add(key);
         }
         else
         {
            // Throws KeyNotFoundException for an attribute that is not a property of TItem, since
            // only those names get a reverse dictionary.
            if (!this._attributeReverseIndex[attribute].Contains(value))
            {
               this._attributeReverseIndex[attribute][value] = new HashSet<TKey>();
            }
            ((HashSet<TKey>)this._attributeReverseIndex[attribute][value]).Add(key);
         }
      }
   }
}
