namespace Quatevia.PIVOINE.COMMON
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Rapport du chaînage des séjours : chaque ligne est ajoutée au fichier que nomme la clé
    /// FICHIER_RAPPORT_CHAINAGE_SEJOUR de la configuration.
    /// </summary>
    public static class PivoineManager
    {
        public static void RapportChainageSejour(string ligne)
        {
            File.AppendAllText(ConfigurationSettings.AppSettings["FICHIER_RAPPORT_CHAINAGE_SEJOUR"], ligne + Environment.NewLine, Encoding.Default);
        }

        public static void ErreurAnoHospChainageSejour(string ligne)
        {
            RapportChainageSejour("Ligne ANO_HOSP rejetée : " + ligne);
        }

        public static void ErreurHospPmsiChainageSejour(string ligne)
        {
            RapportChainageSejour("Ligne HOSP_PMSI rejetée : " + ligne);
        }
    }
}
