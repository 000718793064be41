/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: the string, date,
   file, collection and message helpers that the panel and its procedures call, with GeneXus's
   meaning (Str pads to its length, StrCmp ignores trailing blanks, collections count from 1).
   Written from its callers, not from GeneXus. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Str( decimal value ,
                                int length ,
                                int decimals )
      {
         return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
      }

      public static string LTrimStr( decimal value ,
                                     int length ,
                                     int decimals )
      {
         return Str(value, length, decimals).TrimStart();
      }

      public static string RTrim( string s )
      {
         return s.TrimEnd();
      }

      public static string Trim( string s )
      {
         return s.Trim();
      }

      public static int StrCmp( string left ,
                                string right )
      {
         return string.CompareOrdinal(left.TrimEnd(), right.TrimEnd());
      }

      public static string NewLine( )
      {
         return Environment.NewLine;
      }

      public static string Upper( string s )
      {
         return s.ToUpper();
      }

      public static string StrReplace( string s ,
                                       string oldValue ,
                                       string newValue )
      {
         return s.Replace(oldValue, newValue);
      }
   }

   public class LocalUtil
   {
      /* dd/mm/yyyy, with the separator given. */
      public string DToC( DateTime date ,
                          int dateFormat ,
                          string separator )
      {
         return date.Day.ToString("00") + separator + date.Month.ToString("00") + separator + date.Year.ToString("0000");
      }
   }

   public class msglist : List<string>
   {
      public void addItem( string message )
      {
         Add(message);
      }
   }

   public class GxSimpleCollection<T> : List<T>
   {
      public string GetString( int index )
      {
         return this[index - 1].ToString();
      }

      public T Item( int index )
      {
         return this[index - 1];
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T>
   {
      public object CurrentItem { get; set; }
   }

   public abstract class GxUserType
   {
   }

   public class GxFile
   {
      public string Source { get; set; }

      /* The file's lines, in the encoding named ("" for UTF-8). */
      public GxSimpleCollection<string> ReadAllLines( string encoding )
      {
         GxSimpleCollection<string> lines = new GxSimpleCollection<string>();
         lines.AddRange(File.ReadAllLines(Source, String.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding)));
         return lines;
      }
   }
}
