/*
 * Shares one run's state through static fields. Program fills the root name, the four input paths
 * and the RPS/RPA switches from configuration before chaining starts. The remaining fields hold
 * null or zero until something assigns them.
 */
namespace Quatevia.Pmsi.Pivoine.Metier
{
    /// <summary>
    /// Etat d'un traitement en cours : fichiers traités, nom de l'archive et signature Datim.
    /// </summary>
    public static class Moteur
    {
        public static string ChaineRacineNomTraitement;
        public static bool BoolTraitementRPS;
        public static bool BoolTraitementRPA;
        public static string FichierRPS;
        public static string FichierAnoHosp;
        public static string FichierHospPmsi;
        public static string FichierRPA;
        public static string FichierAno;
        public static string NomArchiveCourante;
        public static string ChaineSignatureDatim;
        public static string ChaineSignatureVersion;
        public static int EntierNbNumAnoDistincts;
        public static int NB_RPS_ERRFORMAT;
        public static int NB_RPS_HORSPERIODE;
    }
}
