/*
 * Holds one text value, gxTpr_Empresa, which starts as an empty string.
 */
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class SdtSDTGlobal : GxUserType
   {
      public string gxTpr_Empresa { get; set; } = "";
   }
}
