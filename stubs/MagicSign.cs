// Stand-in for the maker's line signature (QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign), which can't
// be had: an 8-character signature of the whole string, its CRC-32 in hexadecimal.
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    public static class MagicSign
    {
        public static string MagicSign_8(string texte)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte octet in Encoding.Default.GetBytes(texte))
            {
                crc ^= octet;
                for (int i = 0; i < 8; i++)
                { crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1; }
            }
            return (~crc).ToString("X8");
        }
    }
}
