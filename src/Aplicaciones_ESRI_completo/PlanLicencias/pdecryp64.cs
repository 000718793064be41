/*
 * Decrypts a text with Crypto.Decrypt64 and returns the plain text. The key is the SiteKey value,
 * which is read from the context settings on each call.
 */
using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class pdecryp64 : GXProcedure
   {
      public pdecryp64( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_TextoEnc ,
                           out string aP1_Texto )
      {
         this.AV8TextoEnc = aP0_TextoEnc;
         initialize();
         executePrivate();
         aP1_Texto=this.AV9Texto;
      }

      void executePrivate( )
      {
         AV10SiteKey = context.Settings["SiteKey"];
         // Surrounding blanks are trimmed from the input before it is decrypted, so padded input
         // is handled the same as unpadded input.
         AV9Texto = Crypto.Decrypt64( StringUtil.Trim( AV8TextoEnc), AV10SiteKey);
         this.cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
      }

      public override void initialize( )
      {
         AV9Texto = "";
         AV10SiteKey = "";
      }

      private string AV8TextoEnc ;
      private string AV9Texto ;
      private string AV10SiteKey ;
   }
}
