namespace Quatevia.Pivoine.DAL
{
    /// <summary>
    /// Requêtes SQL (SQLite) du chaînage des séjours.
    /// Enregistrements retenus :
    /// - HOSP-PMSI, de 21 à 40 caractères : numéro administratif du séjour (20), puis numéro de
    ///   séjour (jusqu'à 20) ; table HOSPPMSI (IDADMIN, NOSEJ).
    /// - ANO-HOSP, 163 caractères : préfixe (8), signature MagicSign_8 de la suite (8), code retour
    ///   (4), numéro anonyme (17), numéro administratif du séjour (20), entête (106) ; table
    ///   ANOHOSP (CODRET, NOSEJ, IDADMIN, ENTETE, FINENR). L'entête porte les six codes retour des
    ///   contrôles (positions 1 à 6), la date d'entrée (7 à 14) et la date de sortie (15 à 22, à
    ///   blanc si absente), en JJMMAAAA. FINENR est la fin de l'enregistrement, écrite après
    ///   COMPLEMENT_NODEDAM. Une ligne dont le code retour commence par NOM_MAGIC_LOWER_CASE porte
    ///   la clé de hachage à la place du numéro anonyme ; la règle de casse la retire.
    /// - ANOPMSI : chaque séjour de HOSPPMSI avec sa ligne ANOHOSP, numéroté par NOSEQ, la clé qui
    ///   mène du fichier ANO au numéro de séjour.
    /// </summary>
    public static class Requete
    {
        #region Phase 1 : HOSP-PMSI
        public const string CREATION_TABLE_HOSP_PMSI = "DROP TABLE IF EXISTS HOSPPMSI; CREATE TABLE HOSPPMSI (IDADMIN TEXT, NOSEJ TEXT)";
        public const string INSERT_HOSP_PMSI = "INSERT INTO HOSPPMSI (IDADMIN, NOSEJ) VALUES (@IDADMIN, @NOSEJ)";
        public const string UPDATE_HOSP_PMSI_TRIMIDADMIN = "UPDATE HOSPPMSI SET IDADMIN = TRIM(IDADMIN)";
        public const string UPDATE_HOSP_PMSI_TRIMNOSEJ = "UPDATE HOSPPMSI SET NOSEJ = TRIM(NOSEJ)";
        public const string DELETE_HOSP_PMSI_NOSEJ = "DELETE FROM HOSPPMSI WHERE NOSEJ IS NULL OR NOSEJ = ''";
        #endregion

        #region Phase 2 : ANO-HOSP
        public const string CREATION_TABLE_ANO_HOSP = "DROP TABLE IF EXISTS ANOHOSP; CREATE TABLE ANOHOSP (CODRET TEXT, NOSEJ TEXT, IDADMIN TEXT, ENTETE TEXT, FINENR TEXT)";
        public const string INSERTION_ANO_HOSP = "INSERT INTO ANOHOSP (CODRET, NOSEJ, IDADMIN, ENTETE, FINENR) VALUES (@CODRET, @NOSEJ, @IDADMIN, @ENTETE, @FINENR)";
        // Casse : un code retour en minuscules ; espaces : un numéro anonyme ou administratif vide.
        public const string DELETE_ANO_HOSP = "DELETE FROM ANOHOSP WHERE CODRET <> UPPER(CODRET) OR NOSEJ = '' OR IDADMIN = ''";
        #endregion

        #region Phase 3 : doublons
        public const string CREATION_TABLE_INFOSEJ = "DROP TABLE IF EXISTS INFOSEJ; CREATE TABLE INFOSEJ (IDADMIN TEXT, NOSEJ TEXT)";
        public const string INSERTION_INFOSEJ_TABCOR = "INSERT INTO INFOSEJ (IDADMIN, NOSEJ) SELECT A.IDADMIN, A.NOSEJ FROM ANOHOSP A JOIN HOSPPMSI H ON H.IDADMIN = A.IDADMIN";
        public const string CREATION_INDEX_NOSEJ = "DROP INDEX IF EXISTS INDEX_IDSEJ; CREATE INDEX INDEX_IDSEJ ON INFOSEJ (NOSEJ)";
        public const string SELECT_IDADMIN_SUP_1 = "SELECT IDADMIN, MIN(ROWID), MAX(ROWID) FROM ANOHOSP GROUP BY IDADMIN HAVING COUNT(DISTINCT NOSEJ) > 1 ORDER BY IDADMIN";
        public const string CREATE_INDEX_HOSPPMSI_IDADMIN = "DROP INDEX IF EXISTS INDEX_HOSPPMSI_IDADMIN; CREATE INDEX INDEX_HOSPPMSI_IDADMIN ON HOSPPMSI (IDADMIN)";
        public const string CREATE_INDEX_HOSPPMSI_NOSEJ = "DROP INDEX IF EXISTS INDEX_HOSPPMSI_NOSEJ; CREATE INDEX INDEX_HOSPPMSI_NOSEJ ON HOSPPMSI (NOSEJ)";
        public const string DELETE_ANOHOSP_IDADMIN = "DELETE FROM ANOHOSP WHERE IDADMIN IN (SELECT IDADMIN FROM ANOHOSP GROUP BY IDADMIN HAVING COUNT(DISTINCT NOSEJ) > 1)";
        public const string CREATION_TABLE_ANO_HOSP_TMP = "DROP TABLE IF EXISTS ANO_HOSP_TMP; CREATE TABLE ANO_HOSP_TMP (CODRET TEXT, NOSEJ TEXT, IDADMIN TEXT, ENTETE TEXT, FINENR TEXT)";
        public const string INSERT_ANO_HOSP_TMP = "INSERT INTO ANO_HOSP_TMP SELECT DISTINCT CODRET, NOSEJ, IDADMIN, ENTETE, FINENR FROM ANOHOSP";
        public const string DELETE_ALL_ANO_HOSP = "DELETE FROM ANOHOSP";
        public const string INSERT_ANO_HOSP_WO_DOUB = "INSERT INTO ANOHOSP SELECT * FROM ANO_HOSP_TMP";
        public const string SELECT_NOSEJ_HOSP_PMSI = "SELECT NOSEJ, NOSEJ, MIN(ROWID), MAX(ROWID) FROM HOSPPMSI GROUP BY NOSEJ HAVING COUNT(DISTINCT IDADMIN) > 1 ORDER BY NOSEJ";
        public const string DELETE_HOSP_PMSI_PAR_NOSEJ = "DELETE FROM HOSPPMSI WHERE NOSEJ = '{0}'";
        #endregion

        #region Phase 4 : ANOPMSI
        public const string CREATION_TABLE_ANOPMSI = "DROP TABLE IF EXISTS ANOPMSI; CREATE TABLE ANOPMSI (NOSEQ INTEGER PRIMARY KEY, NOSEJ TEXT, NOANO TEXT, ENTETE TEXT, FINENR TEXT)";
        public const string CREATION_INDEX_ANOHOSP = "DROP INDEX IF EXISTS INDEX_ANOPMSI; CREATE INDEX INDEX_ANOPMSI ON ANOHOSP (IDADMIN)";
        public const string INSERT_ANO_PMSI = "INSERT INTO ANOPMSI (NOSEJ, NOANO, ENTETE, FINENR) SELECT H.NOSEJ, A.NOSEJ, A.ENTETE, A.FINENR FROM HOSPPMSI H JOIN ANOHOSP A ON A.IDADMIN = H.IDADMIN ORDER BY H.ROWID";
        public const string SELECT_HOSP_PMSI = "SELECT IDADMIN, ROWID, NOSEJ, IDADMIN FROM HOSPPMSI WHERE IDADMIN NOT IN (SELECT IDADMIN FROM ANOHOSP) ORDER BY ROWID";
        #endregion

        #region Export
        public const string CREATION_TABLE_ANO_FINAL = "DROP TABLE IF EXISTS ANO_FINAL; CREATE TABLE ANO_FINAL (NOSEQ INTEGER, NOSEJ TEXT, CODRET TEXT, DATENT TEXT, DATSORT TEXT, ENTETE TEXT, FINENR TEXT)";
        public const string CREATION_INDEX_INFOSEJ = "DROP INDEX IF EXISTS INDEX_INFOSEJ; CREATE INDEX INDEX_INFOSEJ ON INFOSEJ (IDADMIN)";
        public const string CREATION_INDEX_ANO_PMSI_NOSEJ = "DROP INDEX IF EXISTS INDEX_ANO_PMSI_NOSEJ; CREATE INDEX INDEX_ANO_PMSI_NOSEJ ON ANOPMSI (NOSEJ)";
        public const string INSERT_ANO_FINAL = "INSERT INTO ANO_FINAL (NOSEQ, NOSEJ, CODRET, ENTETE, FINENR) SELECT NOSEQ, NOANO, SUBSTR(ENTETE, 1, 6), ENTETE, FINENR FROM ANOPMSI";
        // Les dates JJMMAAAA de l'entête, en AAAA-MM-JJ ; une date de sortie à blanc devient NULL.
        public const string INSERT_ANO_FINAL2 = "UPDATE ANO_FINAL SET DATENT = SUBSTR(ENTETE, 11, 4) || '-' || SUBSTR(ENTETE, 9, 2) || '-' || SUBSTR(ENTETE, 7, 2), "
            + "DATSORT = CASE WHEN TRIM(SUBSTR(ENTETE, 15, 8)) = '' THEN NULL ELSE SUBSTR(ENTETE, 19, 4) || '-' || SUBSTR(ENTETE, 17, 2) || '-' || SUBSTR(ENTETE, 15, 2) END";
        public const string CREATION_INDEX_ANOFIN = "DROP INDEX IF EXISTS INDEX_ANOFIN; CREATE INDEX INDEX_ANOFIN ON ANO_FINAL (NOSEQ)";
        public const string SELECT_ANO_FINAL = "SELECT NOSEJ, DATENT, DATSORT, CODRET, NOSEQ, ENTETE, FINENR FROM ANO_FINAL ORDER BY NOSEQ";
        public const string SELECT_CORR_NOSEJ_NOSEQ = "SELECT NOSEQ, NOSEJ FROM ANOPMSI";
        #endregion

        #region Nettoyage
        public const string DROP_TABLE_ANO_FINAL = "DROP TABLE IF EXISTS ANO_FINAL";
        public const string DROP_TABLE_ANO_HOSP = "DROP TABLE IF EXISTS ANOHOSP";
        public const string DROP_TABLE_ANO_HOSP_TMP = "DROP TABLE IF EXISTS ANO_HOSP_TMP";
        public const string DROP_TABLE_ANO_PMSI = "DROP TABLE IF EXISTS ANOPMSI";
        public const string DROP_TABLE_HOSP_PMSI = "DROP TABLE IF EXISTS HOSPPMSI";
        public const string DROP_INFOSEJ = "DROP TABLE IF EXISTS INFOSEJ";
        public const string DROP_RPS = "DROP TABLE IF EXISTS RPS";
        public const string DROP_ERR = "DROP TABLE IF EXISTS ERR";
        public const string DROP_VARERR = "DROP TABLE IF EXISTS VARERR";
        public const string DROP_VAR = "DROP TABLE IF EXISTS VAR";
        public const string DROP_TABLE_TABCOR = "DROP TABLE IF EXISTS tabCor";
        #endregion
    }
}
