/*
 * Checks the mail that 'CONFIRMADA' prepares, end to end through the page's event table. Confirm
 * rebuilds the configured SQLite file each time from the schema script, the shared Data rows and
 * each test's extra SQL. It then dispatches the event on the second of two grid items, with an
 * empty flag or ConfirmaTodos. Assertions read the variables the page recorded with AssignAttri
 * and its message list. Some tests dispatch again on the same page, which keeps every field that
 * the second request does not send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanLicencias.Tests
{
   /* 'CONFIRMADA' dispatched through the page's event table, over a SQLite file made from the schema. */
   public class ConfirmadaMailTests
   {
      /* SMTP parameters without PUERTOSMTP; pwdEnc is "Secreto.2026" encrypted with the SiteKey of App.config. */
      const string Data = @"
INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, ParValorC, ParValorN) VALUES
   ('AGSMTP', 'direccion', 0, ' rrhh@empresa.test ', NULL), ('AGSMTP', 'usuario', 0, 'rrhh', NULL),
   ('AGSMTP', 'pwdEnc', 0, '4ocEYMjfTI9U', NULL), ('AGSMTP', 'pwdEnc', 1, 'ytt8Q8B09w==', NULL),
   ('AGSMTP', 'host', 0, 'smtp.empresa.test', NULL), ('AGSMTP', 'autentica', 0, NULL, 1), ('AGSMTP', 'SEGURIDAD', 0, NULL, 2);
INSERT INTO Funcionario VALUES (7, 'Gómez, Marta', 'marta@empresa.test'), (8, 'Silva, Pedro', 'pedro@empresa.test');
INSERT INTO TipoLicencia VALUES ('ANUAL', 'Licencia anual'), ('MATER', 'Licencia maternal');";

      /// <summary>
      /// Every item starts on day 1, ends on day 10 and returns on day 13 of the given month in one
      /// fixed year, so the month tells which item a mail was built from.
      /// </summary>
      static SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem Item( int funId , string tLicId , int month , string obs )
      {
         return new SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem { gxTpr_Funid = funId, gxTpr_Tlicid = tLicId, gxTpr_Plifecinicio = new DateTime(2027, month, 1), gxTpr_Plifecfin = new DateTime(2027, month, 10), gxTpr_Plifecreintegro = new DateTime(2027, month, 13), gxTpr_Pliobssuper = obs };
      }

      /// <summary>
      /// Deletes and recreates the database named by the config's datasource setting, so every test
      /// starts from the same rows in one shared file.
      /// </summary>
      static planlicenciasupervis Confirm( string moreSql , string flag , byte[] template = null )
      {
         GxContext context = new GxContext();
         string file = context.Settings["Connection-Default-Datasource"];
         File.Delete(file);
         using ( SqliteConnection cn = new SqliteConnection("Data Source=" + file) )
         {
            cn.Open();
            SqliteCommand cmd = cn.CreateCommand();
            // moreSql runs after Data, so it can delete configured rows or add ones such as a port
            // or a template.
            cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "planlicencias.sql")) + Data + moreSql;
            // The template is bound as @template whether or not moreSql uses it, and it is null
            // when no template is passed.
            cmd.Parameters.Add(new SqliteParameter("@template", template));
            cmd.ExecuteNonQuery();
         }
         planlicenciasupervis page = new planlicenciasupervis(context);
         page.InitializeDynEvents();
         // Index 2 with no first-record offset picks the second item. AV22SDTPlanLicenciaGridItem
         // differs from it in type, month and observation, so the ConfirmaTodos path can be told
         // apart.
         GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> grid = new GXBaseCollection<SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem> { Item(7, "ANUAL", 3, "Sin observaciones"), Item(8, "MATER", 5, "Presentar certificado") };
         page.DispatchEvent("'CONFIRMADA'", new Dictionary<string, object> {
            { "AV87SDTPlanLicenciaGrid", grid }, { "nGXsfl_99_idx", 2 }, { "AV7flagRefresh", flag }, { "AV108HabilitaCorreo", (short)1 },
            { "AV22SDTPlanLicenciaGridItem", Item(8, "ANUAL", 9, "Todas confirmadas") },
            { "AV21SdtGlobal", new SdtSDTGlobal { gxTpr_Empresa = "Empresa de Prueba" } } });
         return page;
      }

      static string NL => Environment.NewLine;

      [Fact]
      public void Plain_body_for_the_clicked_row_with_the_smtp_settings( )
      {
         planlicenciasupervis page = Confirm("", "");

         // The plain body uses the clicked item's name, the type's description from TipoLicencia,
         // its three dates, its observation and the company from AV21SdtGlobal, with lines split
         // by Environment.NewLine.
         Assert.Equal("Estimado/a Silva, Pedro," + NL + NL + "Se ha aprobado la licencia de tipo Licencia maternal que ha solicitado con comienzo el 01/05/2027 y finalizacion 10/05/2027." + NL + "Reintegrandose el 13/05/2027." + NL + NL + "Observaciones: " + NL + "Presentar certificado" + NL + "Atentamente," + NL + "Empresa de Prueba", page.AttriValues["AV100cuerpo"]);
         Assert.Equal("Solicitud de Licencia confirmada", page.AttriValues["AV98asunto"]);
         Assert.Equal("8", page.AttriValues["AV60FunIdGrid"]);
         Assert.Equal("Silva, Pedro", page.AttriValues["AV113Nombre"]);
         Assert.Equal("pedro@empresa.test", page.AttriValues["AV107FunEmail"]);
         // The configured sender is stored with surrounding blanks, which the page trims.
         Assert.Equal("rrhh@empresa.test", page.AttriValues["AV102direccion"]);
         // Comes from the pwdEnc rows, decrypted with the SiteKey of App.config.
         Assert.Equal("Secreto.2026", page.AttriValues["AV116pwd"]);
         // 25 is the port the page uses when no PUERTOSMTP row exists.
         Assert.Equal("25", page.AttriValues["AV115PuertoSMTP"]);
         // Taken from the number on the SEGURIDAD row.
         Assert.Equal("2", page.AttriValues["AV119SSL_TLS"]);
         Assert.Equal("1", page.AttriValues["AV99autentica"]);
         // Without a template, no HTML body is recorded at all.
         Assert.False(page.AttriValues.ContainsKey("AV101cuerpoHTML"));
         Assert.Empty(page.GX_msglist);
      }

      [Fact]
      public void A_row_of_a_later_page_is_the_item_after_the_page_s_first_record( )
      {
         planlicenciasupervis page = Confirm("", "");
         // Only the row and the offset are sent, so the other fields keep what the first dispatch
         // set; row 1 plus one record before the page is item 2.
         page.DispatchEvent("'CONFIRMADA'", new Dictionary<string, object> { { "nGXsfl_99_idx", 1 }, { "GRIDPLANLICENCIA_nFirstRecordOnPage", 1L } });

         Assert.Equal("8", page.AttriValues["AV60FunIdGrid"]);
         Assert.Equal("Silva, Pedro", page.AttriValues["AV113Nombre"]);
      }

      [Fact]
      public void No_password_configured_leaves_it_empty_and_the_mail_is_prepared( )
      {
         // With no pwdEnc rows the password is empty, yet the body is still built.
         planlicenciasupervis page = Confirm("DELETE FROM Parametro WHERE ParClave = 'pwdEnc';", "");

         Assert.Equal("", page.AttriValues["AV116pwd"]);
         Assert.StartsWith("Estimado/a Silva, Pedro,", page.AttriValues["AV100cuerpo"]);
      }

      [Fact]
      public void ConfirmaTodos_takes_the_body_from_the_item_with_the_type_in_upper_case( )
      {
         // ConfirmaTodos builds from AV22SDTPlanLicenciaGridItem, so the dates fall in month 9.
         // The wording also differs: the type is in upper case and the sentence adds usted.
         planlicenciasupervis page = Confirm("INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, ParValorN) VALUES ('AGSMTP', 'PUERTOSMTP', 0, 465);", "ConfirmaTodos");

         Assert.StartsWith("Estimado/a Silva, Pedro," + NL + NL + "Se ha aprobado la licencia de tipo LICENCIA ANUAL que usted ha solicitado con comienzo el 01/09/2027 y finalizacion 10/09/2027." + NL + "Reintegrandose el 13/09/2027.", page.AttriValues["AV100cuerpo"]);
         Assert.Contains("Todas confirmadas", page.AttriValues["AV100cuerpo"]);
         // A PUERTOSMTP row replaces the default port.
         Assert.Equal("465", page.AttriValues["AV115PuertoSMTP"]);
      }

      [Fact]
      public void Template_gives_the_html_body_with_its_keys_replaced_and_no_empty_lines( )
      {
         const string insert = "INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, ParBlob, ParBlobExt) VALUES ('PlanEnvApr', 'PlantConfH', 0, @template, 'html');";
         // Holds a blank line, a line of only blanks and a key, %Otra%, that the page has no value
         // for.
         byte[] template = System.Text.Encoding.UTF8.GetBytes("<p>%Nombre%: %TipoLicencia%</p>\n\n<p>%FechaInicio% %FechaFin% %FechaReintegro%</p>\n   \n<p>%Observaciones% - %Empresa% - %Otra%</p>\n");

         planlicenciasupervis page = Confirm(insert, "", template);
         // Keys from S162's lists are replaced and blank or whitespace-only lines are dropped. An
         // unknown key stays as written, and each kept line ends with NL.
         Assert.Equal("<p>Silva, Pedro: Licencia maternal</p>" + NL + "<p>01/05/2027 10/05/2027 13/05/2027</p>" + NL + "<p>Presentar certificado - Empresa de Prueba - %Otra%</p>" + NL,
                      page.AttriValues["AV101cuerpoHTML"]);
         // Row 1 on the same page switches the HTML body to the first item.
         page.DispatchEvent("'CONFIRMADA'", new Dictionary<string, object> { { "nGXsfl_99_idx", 1 } });
         Assert.StartsWith("<p>Gómez, Marta: Licencia anual</p>", page.AttriValues["AV101cuerpoHTML"]);
         planlicenciasupervis todos = Confirm(insert, "ConfirmaTodos", template);
         Assert.StartsWith("<p>Silva, Pedro: Licencia anual</p>" + NL + "<p>01/09/2027 10/09/2027 13/09/2027</p>" + NL + "<p>Todas confirmadas - ", todos.AttriValues["AV101cuerpoHTML"]);
         // With a template, the plain body is never recorded.
         Assert.False(todos.AttriValues.ContainsKey("AV100cuerpo"));
      }

      [Fact]
      public void No_smtp_host_gives_the_message_and_returns_without_a_mail( )
      {
         planlicenciasupervis page = Confirm("DELETE FROM Parametro WHERE ParClave = 'host';", "");

         // Without a host the page adds this one message and sets nUserReturn to 1. It also
         // assigns none of the subject, body or name, so no mail is prepared.
         Assert.Equal(new[] { "Falta configurar el correo electrónico en Configuración|Remitente" }, page.GX_msglist);
         Assert.Equal(1, page.context.nUserReturn);
         Assert.False(page.AttriValues.ContainsKey("AV98asunto"));
         Assert.False(page.AttriValues.ContainsKey("AV100cuerpo"));
         Assert.False(page.AttriValues.ContainsKey("AV113Nombre"));
      }
   }
}
