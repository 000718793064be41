/*
 * Holds the fields of one grid row: an integer id, several text fields and three dates.
 */
using System;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class SdtSDTPlanLicenciaGrid_SDTPlanLicenciaGridItem : GxUserType
   {
      public int gxTpr_Funid { get; set; }

      public string gxTpr_Tlicid { get; set; } = "";

      /// <summary>
      /// The dates start at DateTime.MinValue rather than null, because DateTime is a value type.
      /// </summary>
      public DateTime gxTpr_Plifecinicio { get; set; } = DateTime.MinValue;

      public DateTime gxTpr_Plifecfin { get; set; } = DateTime.MinValue;

      public DateTime gxTpr_Plifecreintegro { get; set; } = DateTime.MinValue;

      public string gxTpr_Pliobssuper { get; set; } = "";

      public string gxTpr_Funapenom { get; set; } = "";
   }
}
