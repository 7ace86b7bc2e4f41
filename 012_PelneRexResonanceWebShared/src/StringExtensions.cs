/*
 * String helpers that return null for a null input. EnsureEndsWith("abc", '/') gives "abc/",
 * "abc/" is returned unchanged, and "" gives "/".
 */
using System;

namespace PelneRex.Resonance.Web.Shared
{
   public static class StringExtensions
   {
      public static string EnsureEndsWith(this string value, char character)
      {
         if ( value == null )
            return null;

         if ( String.Equals(value, String.Empty) )
         {
            return character.ToString();
         }

         if ( !value[value.Length - 1].Equals(character) )

            return value + character;

         return value;

      }

      public static string ReplacePlaceholder(this string str, string placeholder, string data)
      {
         if (str == null)
         {
            return null;
         }
         
         // Replace substitutes every occurrence of the placeholder, not only the first.
         if (str.Contains(placeholder))
         {
            str = str.Replace(placeholder, data);
         }

         return str;
      }
      
   }

}
