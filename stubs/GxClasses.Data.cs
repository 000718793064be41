/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: the procedure base
   and the data store that its cursors run through, over SQLite (Mono.Data.Sqlite) with the
   caller's parameters bound in order to the cursor's "?". Written from its callers, not from GeneXus. */
using System;
using System.IO;
using Mono.Data.Sqlite;
using GeneXus.Application;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      public IGxContext context;

      public abstract void initialize( );

      public abstract void cleanup( );

      protected void CloseOpenCursors( )
      {
         context.CloseConnections();
      }
   }
}

namespace GeneXus.Data.NTier
{
   public class ForEachCursor
   {
      public readonly string Name;
      public readonly string SqlText;

      public ForEachCursor( string name ,
                            string sqlText )
      {
         Name = name;
         SqlText = sqlText;
      }
   }

   public abstract class DataStoreHelperBase
   {
      public abstract ForEachCursor[] getCursors( );

      public abstract void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf );
   }

   public interface IFieldGetter
   {
      short getShort( int id );

      string getString( int id ,
                        int size );

      string getBLOBFile( int id ,
                          string extension );
   }

   public class DataStoreProvider : IFieldGetter
   {
      private readonly IGxContext context;
      private readonly DataStoreHelperBase helper;
      private readonly Object[][] buffers;
      private readonly ForEachCursor[] cursors;
      private readonly SqliteDataReader[] readers;
      private readonly short[] status;
      private SqliteDataReader current;

      public DataStoreProvider( IGxContext context ,
                                DataStoreHelperBase helper ,
                                Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         readers = new SqliteDataReader[cursors.Length];
         status = new short[cursors.Length];
      }

      public void execute( int cursor ,
                           Object[] parms )
      {
         SqliteCommand cmd = context.GetConnection().CreateCommand();
         cmd.CommandText = cursors[cursor].SqlText;
         foreach ( Object parm in parms )
         {
            cmd.Parameters.Add(new SqliteParameter { Value = parm });
         }
         readers[cursor] = cmd.ExecuteReader();
         readNext(cursor);
      }

      /* Status 101 once the cursor has no more rows; else the row is in the cursor's buffers. */
      public void readNext( int cursor )
      {
         status[cursor] = (short)(readers[cursor].Read() ? 0 : 101);
         if ( status[cursor] == 0 )
         {
            current = readers[cursor];
            helper.getResults(cursor, this, buffers[cursor]);
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         readers[cursor].Close();
      }

      public short getShort( int id )
      {
         return current.IsDBNull(id - 1) ? (short)0 : Convert.ToInt16(current.GetValue(id - 1));
      }

      public string getString( int id ,
                               int size )
      {
         return current.IsDBNull(id - 1) ? "" : current.GetString(id - 1);
      }

      /* The blob written to a new temporary file, whose path it answers; "" when there is none. */
      public string getBLOBFile( int id ,
                                 string extension )
      {
         if ( current.IsDBNull(id - 1) )
         {
            return "";
         }
         string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
         File.WriteAllBytes(path, (byte[])current.GetValue(id - 1));
         return path;
      }
   }
}
