/* Stand-in for the GeneXus runtime (GxClasses), which no registry here serves: Decrypt64.
   GeneXus's own cipher can't be had here, so this one is AES (ECB, PKCS7) from the base class
   library, with the site key as 32 hexadecimal digits; nothing to decrypt gives "". Written from its
   callers, not from GeneXus. */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      public static string Decrypt64( string value ,
                                      string key )
      {
         if ( value.Length == 0 )
         {
            return "";
         }
         byte[] keyBytes = new byte[key.Length / 2];
         for ( int i = 0 ; i < keyBytes.Length ; i++ )
         {
            keyBytes[i] = Convert.ToByte(key.Substring(2 * i, 2), 16);
         }
         using ( Aes aes = Aes.Create() )
         {
            aes.Key = keyBytes;
            aes.Mode = CipherMode.ECB;
            byte[] encrypted = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length));
         }
      }
   }
}
