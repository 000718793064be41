/*
 * Gathers the SMTP settings and builds the approval-notice email for a leave request, as a routine
 * of the leave-plan supervision page. Each setting is read from the "AGSMTP" parameter group and
 * pushed to the page with AssignAttri. The routine stops early, with returnInSub set, if no host
 * is configured. The body comes from a stored template when one exists, and is otherwise composed
 * inline from a grid item. It finishes by trimming the connection fields, looking up the
 * employee's address and recording the last employee name.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Mail;
using GeneXus.Notifications;
using GeneXus.Programs;

namespace GeneXus.Programs
{
   public partial class planlicenciasupervis : GXDataArea ,System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Fills the mail fields that the sending code in this class reads. Callers must check
      /// returnInSub afterwards: true means the page was given a message and a user return, and no
      /// body or recipient was prepared.
      /// </summary>
      protected void S152( )
      {
         /* 'SETEA_PARAMETROS_MAIL' Routine */
         returnInSub = false;
         GXt_char5 = "AGSMTP";
         GXt_char4 = "direccion";
         GXt_int6 = 0;
         // Each lookup passes a group, a key and an index, and receives the value through the last
         // ref argument. The GXt_ temporaries are shared scratch variables that are reused by
         // later calls.
         new pparlc(context ).execute( ref  GXt_char5, ref  GXt_char4, ref  GXt_int6, ref  AV102direccion) ;
         AssignAttri("", false, "AV102direccion", AV102direccion);
         GXt_char2 = "AGSMTP";
         GXt_char1 = "usuario";
         GXt_int3 = 0;
         new pparlc(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV120usuario) ;
         AssignAttri("", false, "AV120usuario", AV120usuario);
         GXt_char8 = "AGSMTP";
         GXt_char9 = "pwdEnc";
         GXt_int10 = 0;
         // The stored password is split across two entries of the same key, at index 0 and index
         // 1. Both are read, concatenated and only then decoded, so the part order matters.
         new pparlc(context ).execute( ref  GXt_char8, ref  GXt_char9, ref  GXt_int10, ref  AV116pwd) ;
         AssignAttri("", false, "AV116pwd", AV116pwd);
         GXt_char11 = "AGSMTP";
         GXt_char12 = "pwdEnc";
         GXt_int13 = 1;
         new pparlc(context ).execute( ref  GXt_char11, ref  GXt_char12, ref  GXt_int13, ref  AV117pwd1) ;
         AssignAttri("", false, "AV117pwd1", AV117pwd1);
         AV116pwd += AV117pwd1;
         AssignAttri("", false, "AV116pwd", AV116pwd);
         GXt_char12 = AV116pwd;
         // The decoded result replaces the joined encoded text in AV116pwd.
         new pdecryp64(context ).execute( AV116pwd, out  GXt_char12) ;
         AV116pwd = GXt_char12;
         AssignAttri("", false, "AV116pwd", AV116pwd);
         GXt_char11 = "AGSMTP";
         GXt_char9 = "host";
         GXt_int13 = 0;
         new pparlc(context ).execute( ref  GXt_char11, ref  GXt_char9, ref  GXt_int13, ref  AV109host) ;
         AssignAttri("", false, "AV109host", AV109host);
         GXt_char8 = "AGSMTP";
         GXt_char5 = "autentica";
         GXt_int10 = 0;
         // Numeric settings go through pparln40 rather than pparlc; these values are published as
         // fixed-width number strings.
         new pparln40(context ).execute( ref  GXt_char8, ref  GXt_char5, ref  GXt_int10, ref  AV99autentica) ;
         AssignAttri("", false, "AV99autentica", StringUtil.Str( (decimal)(AV99autentica), 1, 0));
         GXt_char4 = "AGSMTP";
         GXt_char2 = "PUERTOSMTP";
         GXt_int6 = 0;
         new pparln40(context ).execute( ref  GXt_char4, ref  GXt_char2, ref  GXt_int6, ref  AV115PuertoSMTP) ;
         AssignAttri("", false, "AV115PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV115PuertoSMTP), 4, 0));
         GXt_char1 = "AGSMTP";
         GXt_char14 = "SEGURIDAD";
         GXt_int3 = 0;
         new pparln40(context ).execute( ref  GXt_char1, ref  GXt_char14, ref  GXt_int3, ref  AV119SSL_TLS) ;
         AssignAttri("", false, "AV119SSL_TLS", StringUtil.Str( (decimal)(AV119SSL_TLS), 1, 0));
         // A missing or zero port falls back to 25. For example, an unset PUERTOSMTP reads as 0
         // and is sent as 25.
         if ( (0==AV115PuertoSMTP) )
         {
            AV115PuertoSMTP = 25;
            AssignAttri("", false, "AV115PuertoSMTP", StringUtil.LTrimStr( (decimal)(AV115PuertoSMTP), 4, 0));
         }
         // The host is the only setting that is required. With it empty, the user is shown the
         // configuration message and the routine ends before any body, recipient or name work.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV109host)) )
         {
            GX_msglist.addItem("Falta configurar el correo electrónico en Configuración|Remitente");
            context.setWebReturnParms(new Object[] {});
            context.setWebReturnParmsMetadata(new Object[] {});
            context.wjLocDisableFrm = 1;
            context.nUserReturn = 1;
            returnInSub = true;
            if (true) return;
         }
         AV98asunto = "Solicitud de Licencia confirmada";
         AssignAttri("", false, "AV98asunto", AV98asunto);
         GXt_char14 = AV113Nombre;
         // Looks up the employee's name for AV60FunIdGrid; it is used in the greeting of the
         // inline body.
         new pgetfunapenom(context ).execute( AV60FunIdGrid, out  GXt_char14) ;
         AV113Nombre = GXt_char14;
         AssignAttri("", false, "AV113Nombre", AV113Nombre);
         // Loads the "PlantConfH" template of group "PlanEnvApr". Both body variables are cleared
         // first, so a stale body never survives from an earlier call.
         new pparlb(context ).execute( "PlanEnvApr", "PlantConfH", out  AV97ArchBinario, out  AV104extBin, out  AV118ret) ;
         AV157Archivobinario = "";
         AV101cuerpoHTML = "";
         if ( StringUtil.StrCmp(AV97ArchBinario, "") != 0 )
         {
            AV105file.Source = AV97ArchBinario;
            AV112Lineas = AV105file.ReadAllLines("Windows-1252");
            AV112Lineas = AV105file.ReadAllLines("");
            // If S162 sets returnInSub, the routine stops before the template lines are processed.
            S162 ();
            if ( returnInSub )
            {
               if (true) return;
            }
            AV158GXV16 = 1;
            // The line collection is 1-based, so the index runs from 1 to Count inclusive.
            while ( AV158GXV16 <= AV112Lineas.Count )
            {
               AV111Linea = AV112Lineas.GetString(AV158GXV16);
               // Empty template lines are dropped. Every other line has its keys replaced through
               // psusticlaves and is appended to the HTML body with a trailing newline.
               if ( StringUtil.StrCmp(AV111Linea, "") != 0 )
               {
                  new psusticlaves(context ).execute( ref  AV111Linea, ref  AV114Pal, ref  AV121Val, ref  AV110id) ;
                  AV101cuerpoHTML = AV101cuerpoHTML + AV111Linea + StringUtil.NewLine( );
                  AssignAttri("", false, "AV101cuerpoHTML", AV101cuerpoHTML);
               }
               AV158GXV16 = (int)(AV158GXV16+1);
            }
         }
         else
         {
            // Without a template, the plain-text body is built from one of two sources. In
            // "ConfirmaTodos" mode it uses AV22SDTPlanLicenciaGridItem and upper-cases the leave
            // type.
            if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
            {
               GXt_char14 = AV124TipoLicencia;
               new pgettipolice(context ).execute( AV22SDTPlanLicenciaGridItem.gxTpr_Tlicid, out  GXt_char14) ;
               AV124TipoLicencia = GXt_char14;
               AV100cuerpo = "Estimado/a "+AV113Nombre+","+StringUtil.NewLine( )+StringUtil.NewLine( )+"Se ha aprobado la licencia de tipo "+StringUtil.Upper( AV124TipoLicencia)+" que usted ha solicitado con comienzo el "+context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecinicio, 2, "/")+" y finalizacion "+context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecfin, 2, "/")+"."+StringUtil.NewLine( )+"Reintegrandose el "+context.localUtil.DToC( AV22SDTPlanLicenciaGridItem.gxTpr_Plifecreintegro, 2, "/")+"."+StringUtil.NewLine( )+StringUtil.NewLine( )+"Observaciones: "+StringUtil.NewLine( )+AV22SDTPlanLicenciaGridItem.gxTpr_Pliobssuper+StringUtil.NewLine( )+"Atentamente,"+StringUtil.NewLine( )+AV21SdtGlobal.gxTpr_Empresa;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
            }
            else
            {
               // In any other mode the data comes from the grid's current item, and the leave type
               // is kept as returned. Start, end and return dates are formatted by DToC with "/"
               // separators in both branches.
               GXt_char14 = AV124TipoLicencia;
               new pgettipolice(context ).execute( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Tlicid, out  GXt_char14) ;
               AV124TipoLicencia = GXt_char14;
               AV100cuerpo = "Estimado/a "+AV113Nombre+","+StringUtil.NewLine( )+StringUtil.NewLine( )+"Se ha aprobado la licencia de tipo "+AV124TipoLicencia+" que ha solicitado con comienzo el "+context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecinicio, 2, "/")+" y finalizacion "+context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecfin, 2, "/")+"."+StringUtil.NewLine( )+"Reintegrandose el "+context.localUtil.DToC( ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Plifecreintegro, 2, "/")+"."+StringUtil.NewLine( )+StringUtil.NewLine( )+"Observaciones: "+StringUtil.NewLine( )+((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Pliobssuper+StringUtil.NewLine( )+"Atentamente,"+StringUtil.NewLine( )+AV21SdtGlobal.gxTpr_Empresa;
               AssignAttri("", false, "AV100cuerpo", AV100cuerpo);
            }
         }
         // The connection fields are trimmed only at this point. The earlier host check used
         // RTrim, so a host made only of spaces was already rejected.
         AV102direccion = StringUtil.Trim( AV102direccion);
         AssignAttri("", false, "AV102direccion", AV102direccion);
         AV120usuario = StringUtil.Trim( AV120usuario);
         AssignAttri("", false, "AV120usuario", AV120usuario);
         AV109host = StringUtil.Trim( AV109host);
         AssignAttri("", false, "AV109host", AV109host);
         GXt_char14 = AV107FunEmail;
         // The recipient address is fetched for the same employee id that was used for the name.
         new getfunemail(context ).execute( AV60FunIdGrid, out  GXt_char14) ;
         AV107FunEmail = GXt_char14;
         AssignAttri("", false, "AV107FunEmail", AV107FunEmail);
         // An empty name on the grid item leaves AV106FunApeNomAnt unchanged and only republishes
         // it. Otherwise the item's name becomes the stored previous name.
         if ( StringUtil.StrCmp(AV22SDTPlanLicenciaGridItem.gxTpr_Funapenom, "") == 0 )
         {
            AssignAttri("", false, "AV106FunApeNomAnt", AV106FunApeNomAnt);
         }
         else
         {
            AV106FunApeNomAnt = AV22SDTPlanLicenciaGridItem.gxTpr_Funapenom;
            AssignAttri("", false, "AV106FunApeNomAnt", AV106FunApeNomAnt);
         }
      }

   }

}
