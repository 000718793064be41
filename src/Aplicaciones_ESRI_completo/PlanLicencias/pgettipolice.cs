/*
 * Looks up the TLicTipo of one TipoLicencia row, keyed by the string TLicId, and returns it with
 * surrounding blanks trimmed. execute stores the key, initialize creates the data store and its
 * buffer array, and executePrivate runs the query and reads the value from that array.
 * pgettipolice__default supplies the SQL and copies each fetched column into the same array. When
 * no row matches, the caller receives the empty string set in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pgettipolice : GXProcedure
   {
      public pgettipolice( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_TLicId ,
                           out string aP1_TLicTipo )
      {
         this.AV8TLicId = aP0_TLicId;
         initialize();
         executePrivate();
         aP1_TLicTipo=this.AV9TLicTipo;
      }

      void executePrivate( )
      {
         /* Using cursor P000E2 */
         pr_default.execute(0, new Object[] {AV8TLicId});
         // The unconditional break limits the loop to the first fetched row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1310TLicTipo = P000E2_A1310TLicTipo[0];
            AV9TLicTipo = StringUtil.Trim( A1310TLicTipo);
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
         AV9TLicTipo = "";
         A1310TLicTipo = "";
         P000E2_A1310TLicTipo = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgettipolice__default(),
            new Object[][] {
                new Object[] {
               P000E2_A1310TLicTipo
               }
            }
         );
      }

      private string AV8TLicId ;
      private string AV9TLicTipo ;
      private string A1310TLicTipo ;
      private string[] P000E2_A1310TLicTipo ;
      private DataStoreProvider pr_default ;
   }

   public class pgettipolice__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000E2", "SELECT TLicTipo FROM TipoLicencia WHERE TLicId = ?")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // TLicTipo is read with a length of 40 into slot 0 of buf[0], which is the
               // P000E2_A1310TLicTipo array that executePrivate reads.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  return;
         }
      }
   }
}
