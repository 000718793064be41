/*
 * Looks up one record's FunApeNom in the Funcionario table by FunId and returns it with
 * surrounding blanks trimmed. execute stores the id, initialize creates the data store and its
 * one-slot buffer array, and executePrivate runs the query. pgetfunapenom__default holds the SQL
 * and writes each fetched column into that shared array, which is where executePrivate reads it.
 * Only the first matching row counts, and when there is none the result is the empty string set in
 * initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pgetfunapenom : GXProcedure
   {
      public pgetfunapenom( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_FunId ,
                           out string aP1_FunApeNom )
      {
         this.AV8FunId = aP0_FunId;
         initialize();
         executePrivate();
         aP1_FunApeNom=this.AV9FunApeNom;
      }

      void executePrivate( )
      {
         /* Using cursor P000C2 */
         pr_default.execute(0, new Object[] {AV8FunId});
         // The break below makes the loop run at most once, keeping only the first row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A16FunApeNom = P000C2_A16FunApeNom[0];
            AV9FunApeNom = StringUtil.Trim( A16FunApeNom);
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
         AV9FunApeNom = "";
         A16FunApeNom = "";
         P000C2_A16FunApeNom = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgetfunapenom__default(),
            new Object[][] {
                new Object[] {
               P000C2_A16FunApeNom
               }
            }
         );
      }

      private int AV8FunId ;
      private string AV9FunApeNom ;
      private string A16FunApeNom ;
      private string[] P000C2_A16FunApeNom ;
      private DataStoreProvider pr_default ;
   }

   public class pgetfunapenom__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000C2", "SELECT FunApeNom FROM Funcionario WHERE FunId = ?")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is read with a length of 80 into slot 0 of buf[0], which is the
               // P000C2_A16FunApeNom array registered in initialize.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 80);
                  return;
         }
      }
   }
}
