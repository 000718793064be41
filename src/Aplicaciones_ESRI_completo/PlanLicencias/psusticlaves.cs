/*
 * Replaces placeholders in a line of text. Each key in aP1_Pal, written with the marker aP3_id on
 * both sides, is replaced by the value at the same position in aP2_Val. Both collections count
 * from 1, so Val must have at least as many items as Pal.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class psusticlaves : GXProcedure
   {
      public psusticlaves( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref string aP0_Linea ,
                           ref GxSimpleCollection<string> aP1_Pal ,
                           ref GxSimpleCollection<string> aP2_Val ,
                           ref string aP3_id )
      {
         this.AV8Linea = aP0_Linea;
         this.AV9Pal = aP1_Pal;
         this.AV10Val = aP2_Val;
         this.AV11id = aP3_id;
         initialize();
         executePrivate();
         aP0_Linea=this.AV8Linea;
         aP1_Pal=this.AV9Pal;
         aP2_Val=this.AV10Val;
         aP3_id=this.AV11id;
      }

      void executePrivate( )
      {
         /* Each key, written between two marks, is replaced by its value. */
         AV12i = 1;
         while ( AV12i <= AV9Pal.Count )
         {
            // Replacements run in key order on the line as already updated. For example, with id
            // "#", keys {A, B} and values {"#B#", "z"}, the text "#A#" first becomes "#B#" and
            // then "z".
            AV8Linea = StringUtil.StrReplace( AV8Linea, AV11id+AV9Pal.GetString(AV12i)+AV11id, AV10Val.GetString(AV12i));
            AV12i = (int)(AV12i+1);
         }
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
      }

      public override void initialize( )
      {
         AV12i = 0;
      }

      private int AV12i ;
      private string AV8Linea ;
      private string AV11id ;
      private GxSimpleCollection<string> AV9Pal ;
      private GxSimpleCollection<string> AV10Val ;
   }
}
