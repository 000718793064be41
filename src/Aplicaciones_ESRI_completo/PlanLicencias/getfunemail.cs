/*
 * Looks up one record's FunEmail in the Funcionario table by FunId and returns it with surrounding
 * blanks trimmed. execute stores the id, initialize builds the data store with a one-slot buffer
 * array, and executePrivate runs the single query. getfunemail__default supplies the SQL and
 * copies the fetched column into that same array, which is how the value reaches the procedure.
 * Only the first matching row is read, and when none matches the caller gets the empty string set
 * in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class getfunemail : GXProcedure
   {
      public getfunemail( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_FunId ,
                           out string aP1_FunEmail )
      {
         this.AV8FunId = aP0_FunId;
         // initialize must run before executePrivate, because it creates pr_default and the buffer
         // array that the cursor fills.
         initialize();
         executePrivate();
         aP1_FunEmail=this.AV9FunEmail;
      }

      void executePrivate( )
      {
         /* Using cursor P000D2 */
         pr_default.execute(0, new Object[] {AV8FunId});
         // The loop body runs at most once because of the unconditional break below.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A17FunEmail = P000D2_A17FunEmail[0];
            AV9FunEmail = StringUtil.Trim( A17FunEmail);
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
      }

      public override void initialize( )
      {
         AV9FunEmail = "";
         A17FunEmail = "";
         P000D2_A17FunEmail = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.getfunemail__default(),
            new Object[][] {
                new Object[] {
               P000D2_A17FunEmail
               }
            }
         );
      }

      private int AV8FunId ;
      private string AV9FunEmail ;
      private string A17FunEmail ;
      private string[] P000D2_A17FunEmail ;
      private DataStoreProvider pr_default ;
   }

   public class getfunemail__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000D2", "SELECT FunEmail FROM Funcionario WHERE FunId = ?")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 100);
                  return;
         }
      }
   }
}
