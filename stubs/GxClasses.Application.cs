/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: the context that
   the panel and its procedures share (settings from the config file's appSettings, the SQLite
   connection, the web return state) and its localUtil. Written from its callers, not from GeneXus. */
using System;
using System.Collections.Specialized;
using System.Configuration;
using Mono.Data.Sqlite;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      LocalUtil localUtil { get; }
      NameValueCollection Settings { get; }
      short wjLocDisableFrm { get; set; }
      short nUserReturn { get; set; }
      void setWebReturnParms( Object[] parms );
      void setWebReturnParmsMetadata( Object[] parmsMetadata );
      SqliteConnection GetConnection( );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      private SqliteConnection connection;
      public LocalUtil localUtil { get; } = new LocalUtil();
      public NameValueCollection Settings { get; } = new NameValueCollection(ConfigurationManager.AppSettings);
      public short wjLocDisableFrm { get; set; }
      public short nUserReturn { get; set; }
      public Object[] WebReturnParms { get; private set; }
      public Object[] WebReturnParmsMetadata { get; private set; }

      public void setWebReturnParms( Object[] parms )
      {
         WebReturnParms = parms;
      }

      public void setWebReturnParmsMetadata( Object[] parmsMetadata )
      {
         WebReturnParmsMetadata = parmsMetadata;
      }

      public SqliteConnection GetConnection( )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection("Data Source=" + Settings["Connection-Default-Datasource"]);
            connection.Open();
         }
         return connection;
      }

      public void CloseConnections( )
      {
         if ( connection != null )
         {
            connection.Close();
            connection = null;
         }
      }
   }
}
