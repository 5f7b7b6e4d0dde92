// Stand-in for the maker's integrity control (UtilPOP.ControlIntegrite), which can't be had:
// a SHA-1 digest of the files' bytes, in the order given, as hexadecimal text.
using System;
using System.IO;
using System.Security.Cryptography;

namespace QUATEVIA.API.PP.Commun.Utils
{
    public class UtilPOP
    {
        public static class ControlIntegrite
        {
            public static string CalculVersion(string[] fichiers)
            {
                using (SHA1 sha = SHA1.Create())
                {
                    foreach (string fichier in fichiers)
                    {
                        byte[] octets = File.ReadAllBytes(fichier);
                        sha.TransformBlock(octets, 0, octets.Length, null, 0);
                    }
                    sha.TransformFinalBlock(new byte[0], 0, 0);
                    return BitConverter.ToString(sha.Hash).Replace("-", "");
                }
            }
        }
    }
}
