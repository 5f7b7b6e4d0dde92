namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Constantes du chaînage des séjours : fichiers temporaires, messages, codes des sites
    /// d'erreur et format du fichier ANO.
    /// </summary>
    public static class Constantes
    {
        #region Fichiers
        public const string HOSP_PMSI_FILE_TMP = "HOSP_PMSI.tmp";
        public const string ANO_HOSP_FILE_TMP = "ANO_HOSP.tmp";
        public const string FIC_LOG_ELT_ERR_XML = "ElementsErreurs.xml";
        #endregion Fichiers

        #region Messages
        public const string HOSP_PMSI_FICHIER_NOTFOUND = "Le fichier HOSP_PMSI est introuvable.";
        public const string ANO_HOSP_IMPORT_FNF = "Le fichier ANO_HOSP est introuvable.";
        #endregion Messages

        #region Cle de hachage ANO_HOSP
        /// <summary>
        /// Début du code retour de la ligne ANO_HOSP qui porte la clé de hachage.
        /// </summary>
        public const string NOM_MAGIC_LOWER_CASE = "mag";
        /// <summary>
        /// Clé de hachage attendue à la place du numéro anonyme sur cette ligne (17 caractères).
        /// </summary>
        public const string NOM_HASH_CLE_ANO_HOSP = "CLEHACHAGEANOHOSP";
        #endregion Cle de hachage ANO_HOSP

        #region Codes des sites d'erreur
        public const int CRT_ANO = 1;
        public const int HOSP_PMSI_IMPORT = 2;
        public const int HOSP_PMSI_SEJCOURANT = 3;
        public const int ANO_HOSP_IMPORT = 4;
        public const int ANO_HOSP_VERIF = 5;
        public const int DOUBLONS_SUPPRESSION = 6;
        public const int ANO_PMSI_CREATION = 7;
        public const int ANO_EXPORT = 8;
        public const int ANO_NETTOYAGE = 9;
        #endregion Codes des sites d'erreur

        /// <summary>
        /// Une ligne du fichier ANO : ses quinze champs, mis bout à bout.
        /// </summary>
        public const string FORMAT_ECRITURE_ANO = "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}";
    }
}
