/*
 * Reads one text parameter, ParValorC, from the Parametro table, keyed by ParGrupo, ParClave and
 * ParIndice. All four arguments are ref: the three keys are handed back as they came in, and only
 * aP3_ParValorC carries a new value. Unlike the other lookups here, the value is returned without
 * trimming. When no row exists, the result is an empty string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pparlc : GXProcedure
   {
      public pparlc( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref string aP0_ParGrupo ,
                           ref string aP1_ParClave ,
                           ref short aP2_ParIndice ,
                           ref string aP3_ParValorC )
      {
         // The incoming value of aP3_ParValorC is never read; it is overwritten when execute
         // returns.
         this.AV8ParGrupo = aP0_ParGrupo;
         this.AV9ParClave = aP1_ParClave;
         this.AV10ParIndice = aP2_ParIndice;
         initialize();
         executePrivate();
         aP0_ParGrupo=this.AV8ParGrupo;
         aP1_ParClave=this.AV9ParClave;
         aP2_ParIndice=this.AV10ParIndice;
         aP3_ParValorC=this.AV11ParValorC;
      }

      void executePrivate( )
      {
         // The result is reset before the query so that a missing row gives "". The cursor writes
         // into P000A2_A1401ParValorC only when it fetches a row.
         AV11ParValorC = "";
         /* Using cursor P000A2 */
         pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV10ParIndice});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1401ParValorC = P000A2_A1401ParValorC[0];
            AV11ParValorC = A1401ParValorC;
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
         AV11ParValorC = "";
         A1401ParValorC = "";
         P000A2_A1401ParValorC = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlc__default(),
            new Object[][] {
                new Object[] {
               P000A2_A1401ParValorC
               }
            }
         );
      }

      private short AV10ParIndice ;
      private string AV8ParGrupo ;
      private string AV9ParClave ;
      private string AV11ParValorC ;
      private string A1401ParValorC ;
      private string[] P000A2_A1401ParValorC ;
      private DataStoreProvider pr_default ;
   }

   public class pparlc__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000A2", "SELECT ParValorC FROM Parametro WHERE ParGrupo = ? and ParClave = ? and ParIndice = ? LIMIT 1")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // The value is read with a length of 80, and LIMIT 1 in the SQL means at most one
               // row is fetched.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 80);
                  return;
         }
      }
   }
}
