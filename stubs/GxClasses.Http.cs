/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: the web panel's
   base GXDataArea, with the event table that InitializeDynEvents fills and the dispatch of an
   event through it, as the host (web server) does. Written from its callers, not from GeneXus. */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public class GXDataArea
   {
      public IGxContext context;
      public msglist GX_msglist = new msglist();
      public readonly Dictionary<string, string> EventMetadata = new Dictionary<string, string>();
      public readonly Dictionary<string, string> AttriValues = new Dictionary<string, string>();

      public virtual void InitializeDynEvents( )
      {
      }

      protected void setEventMetadata( string eventName ,
                                       string metadata )
      {
         string text;
         EventMetadata[eventName] = (EventMetadata.TryGetValue(eventName, out text) ? text : "") + metadata;
      }

      public void AssignAttri( string sPrefix ,
                               bool sendAjax ,
                               string name ,
                               string value )
      {
         AttriValues[name] = value;
      }

      /* The variables of an event's "iparms" or "oparms" list, as the table names them. */
      public string[] EventParms( string eventName ,
                                  string list )
      {
         string metadata = EventMetadata[eventName];
         int start = metadata.IndexOf(list + ":[");
         int end = metadata.IndexOf("]", start);
         List<string> names = new List<string>();
         foreach ( Match m in Regex.Matches(metadata.Substring(start, end - start), "av:'([^']+)'") )
         {
            names.Add(m.Groups[1].Value);
         }
         return names.ToArray();
      }

      /* Sets the event's input variables that the request carries and the page holds, then runs the handler that the table names. */
      public void DispatchEvent( string eventName ,
                                 IDictionary<string, object> values )
      {
         const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
         foreach ( string name in EventParms(eventName, "iparms") )
         {
            FieldInfo field = GetType().GetField(name, members);
            if ( values.ContainsKey(name) && ( field != null ) )
            {
               field.SetValue(this, values[name]);
            }
         }
         string handler = Regex.Match(EventMetadata[eventName], "handler:'([^']+)'").Groups[1].Value;
         MethodInfo method = GetType().GetMethod(handler, members, null, Type.EmptyTypes, null);
         if ( method == null )
         {
            throw new MissingMethodException(GetType().Name, handler);
         }
         method.Invoke(this, null);
      }
   }
}
