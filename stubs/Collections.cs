// Stand-in for the generator's .NET runtime: the collections that procedures and REST services use.
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using Newtonsoft.Json;
namespace GeneXus.Utils
{
   public interface IGxCollection : IEnumerable
   {
   }

   public class GxSimpleCollection<T> : List<T>
   {
      // Replaces the items with those of a JSON array; text that is no such array leaves none.
      public bool FromJSonString( string s , Object messages )
      {
         Clear();
         try
         {
            AddRange(JsonConvert.DeserializeObject<List<T>>(s ?? "") ?? new List<T>());
            return true ;
         }
         catch ( JsonException )
         {
            return false ;
         }
      }

      public string ToJSonString( bool includeState )
      {
         return JsonConvert.SerializeObject(this) ;
      }

   }

   public class GXBaseCollection<T> : List<T>, IGxCollection
   {
      public GXBaseCollection( )
      {
      }

      public GXBaseCollection( IGxContext context , string type , string nameSpace )
      {
      }

      // idx is 1-based; 0 appends.
      public void Add( T item , int idx )
      {
         Insert(idx == 0 ? Count : idx - 1, item);
      }

   }

   // The REST form of a collection: each item wrapped in its REST interface type R.
   public class GxGenericCollection<R> : List<R>
   {
      public GxGenericCollection( )
      {
      }

      public GxGenericCollection( IGxCollection items )
      {
         foreach ( Object item in items )
         {
            Add((R)Activator.CreateInstance(typeof(R), item));
         }
      }

   }

}
