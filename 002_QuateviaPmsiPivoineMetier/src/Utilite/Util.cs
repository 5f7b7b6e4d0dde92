using System;
using System.IO;

namespace Quatevia.Pmsi.Pivoine.Metier.Utilite
{
    public static class Util
    {
        /// <summary>
        /// Supprime les fichiers du répertoire.
        /// </summary>
        public static void SupprimeFichiers(string repertoire)
        {
            foreach (string fichier in Directory.GetFiles(repertoire))
            { File.Delete(fichier); }
        }

        /// <summary>
        /// Copie un fichier, en remplaçant la destination si elle existe.
        /// </summary>
        public static void CopieFichier(string source, string destination)
        {
            File.Copy(source, destination, true);
        }

        /// <summary>
        /// Date et heure du traitement, à la milliseconde, pour que chaque archive ait un nom neuf.
        /// </summary>
        public static string CalculChaineDateHeureTraitement()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmssfff");
        }
    }
}
