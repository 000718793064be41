/*
 * Reads one short numeric parameter, ParValorN, from the Parametro table, keyed by ParGrupo,
 * ParClave and ParIndice. All four arguments are ref: the keys come back unchanged, and only
 * aP3_ParValorN receives the result. initialize sets up the data store and a one-slot short array.
 * pparln40__default fills that array from the fetched row, and executePrivate copies it from
 * there. When no row exists the result is 0, so a caller cannot tell a stored 0 from a missing
 * row.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pparln40 : GXProcedure
   {
      public pparln40( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref string aP0_ParGrupo ,
                           ref string aP1_ParClave ,
                           ref short aP2_ParIndice ,
                           ref short aP3_ParValorN )
      {
         // The incoming value of aP3_ParValorN is ignored; it is replaced on return.
         this.AV8ParGrupo = aP0_ParGrupo;
         this.AV9ParClave = aP1_ParClave;
         this.AV10ParIndice = aP2_ParIndice;
         initialize();
         executePrivate();
         aP0_ParGrupo=this.AV8ParGrupo;
         aP1_ParClave=this.AV9ParClave;
         aP2_ParIndice=this.AV10ParIndice;
         aP3_ParValorN=this.AV11ParValorN;
      }

      void executePrivate( )
      {
         // The result is set to 0 before the query, so a missing row returns 0 rather than a
         // leftover value.
         AV11ParValorN = 0;
         /* Using cursor P000B2 */
         pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV10ParIndice});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1402ParValorN = P000B2_A1402ParValorN[0];
            AV11ParValorN = A1402ParValorN;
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
         AV11ParValorN = 0;
         A1402ParValorN = 0;
         P000B2_A1402ParValorN = new short[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparln40__default(),
            new Object[][] {
                new Object[] {
               P000B2_A1402ParValorN
               }
            }
         );
      }

      private short AV10ParIndice ;
      private string AV8ParGrupo ;
      private string AV9ParClave ;
      private short AV11ParValorN ;
      private short A1402ParValorN ;
      private short[] P000B2_A1402ParValorN ;
      private DataStoreProvider pr_default ;
   }

   public class pparln40__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000B2", "SELECT ParValorN FROM Parametro WHERE ParGrupo = ? and ParClave = ? and ParIndice = ? LIMIT 1")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // getShort reads column 1 into slot 0 of P000B2_A1402ParValorN, the buffer that
               // executePrivate reads after the fetch.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
         }
      }
   }
}
