/*
 * Handles the 'CONFIRMADA' event on a grid row. E244S2 finds the clicked item from its on-page
 * index plus the records before the page. It then records that item's Funid and calls S152,
 * leaving early when a routine it calls raises returnInSub. S162 fills two parallel lists, keys in
 * AV114Pal and values in AV121Val. It fills them from the clicked item, or from
 * AV22SDTPlanLicenciaGridItem when AV7flagRefresh is ConfirmaTodos. All routines share the page's
 * fields: initialize gives them non-null starting values, and DispatchEvent may overwrite them
 * from the request before the handler runs.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public partial class planlicenciasupervis : GeneXus.Http.GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// The context is stored before initialize runs, and initialize only resets fields, so the
      /// page is ready for InitializeDynEvents and a dispatch right after construction.
      /// </summary>
      public planlicenciasupervis( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      protected void E244S2( )
      {
         /* 'CONFIRMADA' Routine */
         returnInSub = false;
         // Item counts from 1, so the index is the row on the page plus the records before it. Row
         // 2 with offset 0 and row 1 with offset 1 both pick the second item. An index past the
         // collection makes the List indexer throw.
         AV87SDTPlanLicenciaGrid.CurrentItem = AV87SDTPlanLicenciaGrid.Item((int)(nGXsfl_99_idx+GRIDPLANLICENCIA_nFirstRecordOnPage));
         // CurrentItem is typed object, hence the cast; S162 reads this same CurrentItem later, so
         // it has to be set first.
         AV60FunIdGrid = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem).gxTpr_Funid;
         // LTrimStr pads to 9 digits and then trims the left, so an id of 8 is recorded as 8 with
         // no blanks.
         AssignAttri("", false, "AV60FunIdGrid", StringUtil.LTrimStr( (decimal)(AV60FunIdGrid), 9, 0));
         /* Execute user subroutine: 'SETEA_PARAMETROS_MAIL' */
         S152 ();
         // Setting the flag again keeps it raised for any routine that called this one, and the
         // return ends the handler.
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }

      protected void S162( )
      {
         /* 'CARGA_CLAVES' Routine */
         returnInSub = false;
         // StrCmp compares ordinally after dropping trailing blanks, so ConfirmaTodos followed by
         // spaces matches but a different letter case does not; any other value takes the clicked
         // row.
         if ( StringUtil.StrCmp(AV7flagRefresh, "ConfirmaTodos") == 0 )
         {
            AV159ItemLicencia = AV22SDTPlanLicenciaGridItem;
         }
         else
         {
            // CurrentItem is null unless E244S2 set it first, and the next property read would
            // then fail.
            AV159ItemLicencia = ((SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem)AV87SDTPlanLicenciaGrid.CurrentItem);
         }
         // GXt_char14 carries the out parameter of pgettipolice, whose answer for the item's type
         // id becomes AV124TipoLicencia.
         GXt_char14 = AV124TipoLicencia;
         new pgettipolice(context ).execute( AV159ItemLicencia.gxTpr_Tlicid, out  GXt_char14) ;
         AV124TipoLicencia = GXt_char14;
         AV110id = "%";
         AssignAttri("", false, "AV110id", AV110id);
         // Both lists are cleared and then filled in step, so the key at each position matches the
         // value at the same position. A second dispatch on the same page replaces the pairs
         // instead of appending to them.
         AV114Pal.Clear();
         AV121Val.Clear();
         AV114Pal.Add("Nombre");
         // AV113Nombre is not set here; it holds whatever the page had before S162 ran.
         AV121Val.Add(AV113Nombre);
         AV114Pal.Add("TipoLicencia");
         AV121Val.Add(AV124TipoLicencia);
         AV114Pal.Add("FechaInicio");
         // Dates go in as day/month/year, with a two-digit day and month and a four-digit year,
         // joined by the slash given.
         AV121Val.Add(context.localUtil.DToC( AV159ItemLicencia.gxTpr_Plifecinicio, 2, "/"));
         AV114Pal.Add("FechaFin");
         AV121Val.Add(context.localUtil.DToC( AV159ItemLicencia.gxTpr_Plifecfin, 2, "/"));
         AV114Pal.Add("FechaReintegro");
         AV121Val.Add(context.localUtil.DToC( AV159ItemLicencia.gxTpr_Plifecreintegro, 2, "/"));
         AV114Pal.Add("Observaciones");
         AV121Val.Add(AV159ItemLicencia.gxTpr_Pliobssuper);
         AV114Pal.Add("Empresa");
         // AV21SdtGlobal is the request's value when one was sent, otherwise the empty instance
         // from initialize.
         AV121Val.Add(AV21SdtGlobal.gxTpr_Empresa);
      }

      /// <summary>
      /// Gives every string an empty value and every object and collection a fresh instance, so
      /// routines can clear, append and read properties without null checks.
      /// </summary>
      public void initialize( )
      {
         GXt_char1 = "";
         GXt_char2 = "";
         GXt_char4 = "";
         GXt_char5 = "";
         GXt_char8 = "";
         GXt_char9 = "";
         GXt_char11 = "";
         GXt_char12 = "";
         GXt_char14 = "";
         AV7flagRefresh = "";
         AV98asunto = "";
         AV100cuerpo = "";
         AV101cuerpoHTML = "";
         AV102direccion = "";
         AV104extBin = "";
         AV105file = new GxFile();
         AV106FunApeNomAnt = "";
         AV107FunEmail = "";
         AV109host = "";
         AV110id = "";
         AV111Linea = "";
         AV112Lineas = new GxSimpleCollection<string>();
         AV113Nombre = "";
         AV114Pal = new GxSimpleCollection<string>();
         AV116pwd = "";
         AV117pwd1 = "";
         AV120usuario = "";
         AV121Val = new GxSimpleCollection<string>();
         AV124TipoLicencia = "";
         AV157Archivobinario = "";
         AV97ArchBinario = "";
         AV21SdtGlobal = new SdtSDTGlobal();
         AV22SDTPlanLicenciaGridItem = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem();
         AV87SDTPlanLicenciaGrid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>();
         AV159ItemLicencia = new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem();
      }

      private short GXt_int3 ;
      private short GXt_int6 ;
      private short GXt_int10 ;
      private short GXt_int13 ;
      private short AV99autentica ;
      private short AV115PuertoSMTP ;
      private short AV118ret ;
      private short AV119SSL_TLS ;
      /// <summary>
      /// Defaults to row 1 when the request carries no index.
      /// </summary>
      private int nGXsfl_99_idx=1 ;
      /// <summary>
      /// Stays 0 until a request sets it, so the row index alone then picks the item.
      /// </summary>
      private long GRIDPLANLICENCIA_nFirstRecordOnPage ;
      private int AV60FunIdGrid ;
      private int AV158GXV16 ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string GXt_char4 ;
      private string GXt_char5 ;
      private string GXt_char8 ;
      private string GXt_char9 ;
      private string GXt_char11 ;
      private string GXt_char12 ;
      private string GXt_char14 ;
      private string AV7flagRefresh ;
      private string AV98asunto ;
      private string AV100cuerpo ;
      private string AV101cuerpoHTML ;
      private string AV102direccion ;
      private string AV104extBin ;
      private string AV106FunApeNomAnt ;
      private string AV107FunEmail ;
      private string AV109host ;
      private string AV110id ;
      private string AV111Linea ;
      private string AV113Nombre ;
      private string AV116pwd ;
      private string AV117pwd1 ;
      private string AV120usuario ;
      private string AV124TipoLicencia ;
      private string AV157Archivobinario ;
      private string AV97ArchBinario ;
      /// <summary>
      /// Raised by a called routine to make its caller stop; each routine shown lowers it on entry.
      /// </summary>
      private bool returnInSub ;
      private GxFile AV105file ;
      private GxSimpleCollection<string> AV112Lineas ;
      private GxSimpleCollection<string> AV114Pal ;
      private GxSimpleCollection<string> AV121Val ;
      private SdtSDTGlobal AV21SdtGlobal ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV22SDTPlanLicenciaGridItem ;
      private SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem AV159ItemLicencia ;
      private GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> AV87SDTPlanLicenciaGrid ;
   }
}
