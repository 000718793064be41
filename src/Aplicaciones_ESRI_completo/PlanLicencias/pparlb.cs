/*
 * Fetches a binary value, and its file extension, that is stored in the Parametro table under a
 * given ParGrupo and ParClave. When several rows share that pair, only the one with the lowest
 * ParIndice is read, because the query orders by ParIndice and limits the result to one row. The
 * string that getBLOBFile returns is handed back as aP2_ArchBinario, and the extension is trimmed.
 * aP4_ret becomes 1 only when that string is not blank, which lets callers test a flag instead of
 * the string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pparlb : GXProcedure
   {
      public pparlb( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_ParGrupo ,
                           string aP1_ParClave ,
                           out string aP2_ArchBinario ,
                           out string aP3_extBin ,
                           out short aP4_ret )
      {
         this.AV8ParGrupo = aP0_ParGrupo;
         this.AV9ParClave = aP1_ParClave;
         initialize();
         executePrivate();
         aP2_ArchBinario=this.AV10ArchBinario;
         aP3_extBin=this.AV11extBin;
         aP4_ret=this.AV12ret;
      }

      void executePrivate( )
      {
         /* Using cursor P000F2 */
         pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1404ParBlobExt = P000F2_A1404ParBlobExt[0];
            A1403ParBlob = P000F2_A1403ParBlob[0];
            AV10ArchBinario = A1403ParBlob;
            AV11extBin = StringUtil.Trim( A1404ParBlobExt);
            // StrCmp ignores trailing blanks, so a string made only of blanks counts as empty and
            // leaves AV12ret at 0.
            if ( StringUtil.StrCmp(AV10ArchBinario, "") != 0 )
            {
               AV12ret = 1;
            }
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
         AV10ArchBinario = "";
         AV11extBin = "";
         A1403ParBlob = "";
         A1404ParBlobExt = "";
         P000F2_A1404ParBlobExt = new string[] {""} ;
         P000F2_A1403ParBlob = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlb__default(),
            new Object[][] {
                new Object[] {
               P000F2_A1404ParBlobExt, P000F2_A1403ParBlob
               }
            }
         );
      }

      private short AV12ret ;
      private string AV8ParGrupo ;
      private string AV9ParClave ;
      private string AV10ArchBinario ;
      private string AV11extBin ;
      private string A1403ParBlob ;
      private string A1404ParBlobExt ;
      private string[] P000F2_A1404ParBlobExt ;
      private string[] P000F2_A1403ParBlob ;
      private DataStoreProvider pr_default ;
   }

   public class pparlb__default : DataStoreHelperBase
   {
      public override ForEachCursor[] getCursors( )
      {
         return new ForEachCursor[] {
          new ForEachCursor("P000F2", "SELECT ParBlobExt, ParBlob FROM Parametro WHERE ParGrupo = ? and ParClave = ? ORDER BY ParIndice LIMIT 1")
       };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               // The extension in column 1, read with a length of 10, must be read first.
               // getBLOBFile takes it from slot 0 of buf[0] when it reads the blob in column 2.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((string[]) buf[1])[0] = rslt.getBLOBFile(2, ((string[]) buf[0])[0]);
                  return;
         }
      }
   }
}
