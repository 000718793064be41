/*
 * Checks the event table that InitializeDynEvents fills, which DispatchEvent relies on to find a
 * handler and the variables a request may set. The 'CONFIRMADA' entry is pinned down exactly: its
 * handler comes first, and EventParms must answer its iparms and oparms names in the order they
 * appear.
 */
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace PlanLicencias.Tests
{
   public class EventTableTests
   {
      [Fact]
      public void InitializeDynEvents_registers_the_23_events_and_CONFIRMADA_with_its_handler_and_variables( )
      {
         planlicenciasupervis page = new planlicenciasupervis(new GxContext());
         page.InitializeDynEvents();

         // One entry per event name; setEventMetadata appends to an existing entry, so a name
         // registered twice still counts once.
         Assert.Equal(23, page.EventMetadata.Count);
         // DispatchEvent reads the handler name from this entry and invokes E244S2 by reflection
         // with no arguments.
         Assert.StartsWith("{handler:'E244S2',iparms:[", page.EventMetadata["'CONFIRMADA'"]);
         Assert.EndsWith("]}", page.EventMetadata["'CONFIRMADA'"]);
         // DispatchEvent sets only those of these names that the request carries and the page
         // declares as fields; the others are skipped without error.
         Assert.Equal(new[] { "AV87SDTPlanLicenciaGrid", "nGXsfl_99_idx", "GRIDPLANLICENCIA_nFirstRecordOnPage", "nRC_GXsfl_99", "AV108HabilitaCorreo", "AV107FunEmail", "AV102direccion", "AV120usuario", "AV116pwd", "AV109host", "AV99autentica", "AV98asunto", "AV100cuerpo", "AV101cuerpoHTML", "AV115PuertoSMTP", "AV119SSL_TLS", "AV103error", "AV117pwd1", "AV60FunIdGrid", "AV114Pal", "AV121Val", "AV110id", "AV7flagRefresh", "AV22SDTPlanLicenciaGridItem", "AV21SdtGlobal", "AV106FunApeNomAnt", "AV113Nombre", "dynavTlicidf", "AV90TLicIdF", "AV37conDiasPendientes" },
                      page.EventParms("'CONFIRMADA'", "iparms"));
         // DispatchEvent reads only iparms, while EventParms finds either list by the text before
         // its opening bracket.
         Assert.Equal(new[] { "AV85respuesta", "AV7flagRefresh", "AV60FunIdGrid", "AV55FunALGrid", "AV80PLiCorrelGrid", "AV36cargarGrid", "AV103error", "AV119SSL_TLS", "AV115PuertoSMTP", "AV101cuerpoHTML", "AV100cuerpo", "AV98asunto", "AV99autentica", "AV109host", "AV116pwd", "AV120usuario", "AV102direccion", "AV107FunEmail", "AV117pwd1", "AV113Nombre", "AV110id", "AV121Val", "AV114Pal", "AV106FunApeNomAnt", "dynavTlicidf", "AV90TLicIdF", "AV37conDiasPendientes" },
                      page.EventParms("'CONFIRMADA'", "oparms"));
      }
   }
}
