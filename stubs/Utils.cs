// Stand-in for the generator's .NET runtime: string, number and logging helpers.
using System;
using System.Globalization;
using Newtonsoft.Json;
namespace GeneXus.Utils
{
   public static class StringUtil
   {
      // The number rounded to dec decimals, right-aligned in len characters.
      public static string Str( decimal value , int len , int dec )
      {
         return Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft(len) ;
      }

      public static int StrCmp( string s1 , string s2 )
      {
         return string.CompareOrdinal(s1, s2) ;
      }

      // The text escaped for use inside a JSON string, without the quotes.
      public static string JSONEncode( string s )
      {
         string quoted = JsonConvert.ToString(s);
         return quoted.Substring(1, quoted.Length - 2) ;
      }

   }

   public static class NumberUtil
   {
      // The number in the text, with decimalPoint as its separator; 0 when there is none.
      public static decimal Val( string s , string decimalPoint )
      {
         decimal value ;
         return decimal.TryParse((s ?? "").Replace(decimalPoint, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0 ;
      }

   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source , Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }

   }

}
