/* Plays the host's (web server's) part for the panel planlicenciasupervis: fires 'CONFIRMADA' on a
   row of a grid of two leaves, through the page's event table, and prints the mail that was prepared;
   it exits with the page's nUserReturn (1 when no mail was prepared). */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;

namespace ConfirmaLicencia
{
   public static class Program
   {
      public static int Main( string[] args )
      {
         // Fewer than two arguments print the usage and exit with 2 before any database is
         // touched; the third argument is optional.
         if ( args.Length < 2 )
         {
            Console.Error.WriteLine("Uso: ConfirmaLicencia.exe <base.db> <fila 1|2> [ConfirmaTodos]");
            return 2;
         }
         GxContext context = new GxContext();
         // Overrides the data source the context copied from the config file's appSettings; the
         // connection opens only when a procedure first asks for it.
         context.Settings["Connection-Default-Datasource"] = args[0];
         planlicenciasupervis page = new planlicenciasupervis(context);
         // Must run before DispatchEvent, which looks the event up in EventMetadata and throws
         // KeyNotFoundException while the table is empty.
         page.InitializeDynEvents();
         GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem>();
         grid.Add(new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem { gxTpr_Funid = 101, gxTpr_Funapenom = "Rodríguez, Ana", gxTpr_Tlicid = "ANUAL", gxTpr_Plifecinicio = new DateTime(2027, 1, 4), gxTpr_Plifecfin = new DateTime(2027, 1, 22), gxTpr_Plifecreintegro = new DateTime(2027, 1, 25), gxTpr_Pliobssuper = "Aprobada según el plan anual." });
         grid.Add(new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem { gxTpr_Funid = 102, gxTpr_Funapenom = "Fernández, Luis", gxTpr_Tlicid = "ESTUDIO", gxTpr_Plifecinicio = new DateTime(2027, 2, 15), gxTpr_Plifecfin = new DateTime(2027, 2, 19), gxTpr_Plifecreintegro = new DateTime(2027, 2, 22), gxTpr_Pliobssuper = "Presentar constancia del examen." });
         // int.Parse throws on a non-numeric row, and a row other than 1 or 2 makes grid.Item
         // throw while the dictionary below is built, before the event runs.
         int row = int.Parse(args[1]);
         // Only names in the event's iparms list that the page declares as fields are set;
         // GRIDPLANLICENCIA_nFirstRecordOnPage is not sent, so it stays 0 and row n picks the nth
         // item.
         page.DispatchEvent("'CONFIRMADA'", new Dictionary<string, object> {
            { "AV87SDTPlanLicenciaGrid", grid },
            { "nGXsfl_99_idx", row },
            { "AV7flagRefresh", args.Length > 2 ? args[2] : "" },
            { "AV22SDTPlanLicenciaGridItem", grid.Item(row) },
            { "AV21SdtGlobal", new SdtSDTGlobal { gxTpr_Empresa = "Intendencia de Ejemplo" } }
         });
         string[,] shown = { {"Asunto", "AV98asunto"}, {"Cuerpo", "AV100cuerpo"}, {"Cuerpo HTML", "AV101cuerpoHTML"}, {"Para", "AV107FunEmail"}, {"Nombre", "AV113Nombre"}, {"Remitente", "AV102direccion"}, {"Host", "AV109host"}, {"Puerto", "AV115PuertoSMTP"}, {"Usuario", "AV120usuario"}, {"Contraseña", "AV116pwd"}, {"SSL/TLS", "AV119SSL_TLS"}, {"Autentica", "AV99autentica"} };
         for ( int i = 0 ; i < shown.GetLength(0) ; i++ )
         {
            string value;
            // AttriValues holds only what AssignAttri recorded during the event, so a variable the
            // handler never assigned is skipped rather than printed empty.
            if ( page.AttriValues.TryGetValue(shown[i, 1], out value) )
            {
               Console.WriteLine(shown[i, 0] + ": " + value);
            }
         }
         foreach ( string message in page.GX_msglist )
         {
            Console.WriteLine("Mensaje: " + message);
         }
         Console.WriteLine("nUserReturn: " + context.nUserReturn);
         return context.nUserReturn;
      }
   }
}
