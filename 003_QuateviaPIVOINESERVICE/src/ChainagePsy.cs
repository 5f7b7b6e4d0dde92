/*
 * Builds an anonymised stay-chaining result file from two input text files, a HOSPPMSI file and an
 * ANO_HOSP file, by staging them in SQL work tables through one GestionBase instance. CreerANO
 * runs the steps in a fixed order: import and filter each file into its table, remove duplicates
 * and rebuild ANOHOSP, build ANOPMSI, export the fixed-width result file with an error dataset,
 * then drop the work tables. Each import writes its kept lines to a temp file, and that temp file
 * is then bulk-inserted. Progress and rejected lines go to the chaining report through
 * PivoineManager. The path and FINESS properties must be set before CreerANO is called. The error
 * dataset stays readable afterwards through AnoLog.
 */
namespace Quatevia.PIVOINE.SERVICE
{
    #region Using Directive
    using System;
    using System.Configuration;
    using System.IO;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using Quatevia.Pivoine.DAL;
    using Quatevia.PIVOINE.COMMON;
    using QUATEVIA.API.PP.BASE;
    using QUATEVIA.API.PP.COMMUN.MAGIC;
    using QUATEVIA.API.JOUFLU.COMMUN;
    using PivoineApi;
    using Quatevia.Pmsi.Pivoine.Metier;

    #endregion

    /// <summary>
    /// The caller sets the file paths, working directory and FINESS codes through the properties,
    /// then calls CreerANO once; each call rebuilds the tables and the result file from scratch.
    /// </summary>
    public class ChainagePsy
    {
        #region Attributs

        /// <summary>
        /// Path of the ANO_HOSP input file, read through AnoHosp_File by Importer_ANO_HOSP.
        /// </summary>
        private string _ficanohosp;
        /// <summary>
        /// Path of the HOSPPMSI input file, read through chaineHospPMSI_File by Importer_HOSP_PMSI.
        /// </summary>
        private string _fichosppmsi;
        private string _cnxstr;
        private string _logfile;

        //Repertoire des fichiers de resultat
        private string _outputdir;
        private string _refdir;
        /// <summary>
        /// Path of the result file; ExporterANO deletes and rewrites it, then hands it to
        /// Moteur.FichierAno.
        /// </summary>
        private string _resultFile;

        /// <summary>
        /// Working directory used as the prefix of the XML error file path; it is concatenated with
        /// no separator added.
        /// </summary>
        private string _reptrav;
        private string _ficTra;
        /// <summary>
        /// Written right-padded to 9 characters at the start of every exported line, so it must be
        /// non-null before ExporterANO runs.
        /// </summary>
        private string _finessej;
        /// <summary>
        /// Written right-padded to 9 characters after the legal FINESS on every exported line; like
        /// _finessej it must be non-null at export time.
        /// </summary>
        private string _finessgeo;

        /// <summary>
        /// Single database helper created in the constructor; every table creation, insert, select,
        /// delete and drop in this class goes through it.
        /// </summary>
        private GestionBase _base;
        /// <summary>
        /// Stays null until ExporterANO runs, and is replaced by a new dataset on each export.
        /// </summary>
        private dsAno _dsAno = null;
        /// <summary>
        /// Returns null if CreerANO has not yet reached the export step.
        /// </summary>
        public dsAno AnoLog{ get { return _dsAno; } }

        #endregion Attributs

        #region Proprietes

        #region chaineRepTrav
        /// <summary>
        /// Working directory that prefixes the XML error log written by ExporterANO.
        /// </summary>
        public string chaineRepTrav
        {
            get { return _reptrav; }
            set { _reptrav = value; }
        }
        #endregion chaineRepTrav


        #region chaineFINESS_EJ
        public string chaineFINESS_EJ
        {
            get { return _finessej; }
            set { _finessej = value; }
        }
        #endregion chaineFINESS_EJ

        #region chaineFINESS_GEO
        public string chaineFINESS_GEO
        {
            get { return _finessgeo; }
            set { _finessgeo = value; }
        }
        #endregion chaineFINESS_GEO


        #region chaineReferenceDir
        public string chaineReferenceDir
        {
            get { return _refdir; }
            set { _refdir = value; }
        }
        #endregion chaineReferenceDir

        #region chaineLogFile
        public string chaineLogFile
        {
            get { return _logfile; }
            set { _logfile = value; }
        }
        #endregion chaineLogFile

        #region chaineOutputDir
        public string chaineOutputDir
        {
            get { return _outputdir; }
            set { _outputdir = value; }
        }
        #endregion chaineOutputDir

        #region AnoHosp_File
        /// <summary>
        /// Propriete de la chaine du fichier des variables dans la HOSP
        /// </summary>
        public string AnoHosp_File
        {
            get { return _ficanohosp; }
            set { _ficanohosp = value; }
        }
        #endregion AnoHosp_File

        #region chaineHospPMSI_File
        /// <summary>
        /// Propriete de la chaine du fichier des variables dans le PMSI
        /// </summary>
        public string chaineHospPMSI_File
        {
            get { return _fichosppmsi; }
            set { _fichosppmsi = value; }
        }
        #endregion chaineHospPMSI_File

        #region accesBD
        /// <summary>
        /// Propriete de la chaine de connexion a la BD
        /// </summary>
        public string accesBD
        {
            get { return _cnxstr; }
            set { _cnxstr = value; }
        }
        #endregion accesBD

        #region chaineResultFile
        /// <summary>
        /// Propriete de la chaine du fichier resultat
        /// </summary>
        public string chaineResultFile
        {
            get { return _resultFile; }
            set { _resultFile = value; }
        }
        #endregion chaineResultFile

        #region chaineFicTra
        public string chaineFicTra
        {
            get { return _ficTra; }
            set { _ficTra = value; }
        }
        #endregion chaineFicTra
        #endregion Proprietes


        /// <summary>
        /// Accepts a line only if it is exactly 163 characters and characters 8 to 15 equal
        /// MagicSign_8 computed over everything from index 16 on, which is 147 characters. The
        /// length test runs first, so both Substring calls are always in range.
        /// </summary>
        private bool VerifCRC(string buf)
        {
            if (buf.Length != 163) return false;
            else if ((MagicSign.MagicSign_8(buf.Substring(16))) != buf.Substring(8, 8))
                return false;
            else return true;
        }

        /// <summary>
        /// Thin wrapper so the ANO_HOSP acceptance rule has one place to change; at present it is
        /// only the length and signature check.
        /// </summary>
        private bool VerifAnoHosp(string anohosp)
        {
            return VerifCRC(anohosp);
        }
        /// <summary>
        /// Filters the ANO_HOSP file into a temp file and loads it into ANOHOSP. Empty lines are
        /// counted as ignored, and lines failing the signature check are logged and skipped.
        /// Accepted lines are extended, checked for the magic key, stripped of their 16-character
        /// prefix, and written out. A file with no accepted line stops the whole run.
        /// </summary>
        private void Importer_ANO_HOSP()
        {
            //Verif existance du fichier
            if (!File.Exists(AnoHosp_File))
                throw new FileNotFoundException(Constantes.ANO_HOSP_IMPORT_FNF, AnoHosp_File);

            StreamReader sr = null;
            StreamWriter sw = null;
            StreamReader srtmp = null;
            try
            {
                // The same temp directory is used to write the filtered file and to read it back
                // below.
                string strPathTmp = Path.GetTempPath();

                PivoineManager.RapportChainageSejour(Log.RCS_P2_RAPPORT_CHAINAGE_SEJOUR);
                string pathTmpAnoHosp = strPathTmp + Constantes.ANO_HOSP_FILE_TMP;
                // Removes any temp file left by a previous run; File.Delete does not throw when
                // the file is absent.
                File.Delete(pathTmpAnoHosp);
                // Encoding.Default matches the encoding used to read the source file, so
                // characters are carried through unchanged.
                sw = new StreamWriter(pathTmpAnoHosp, false, Encoding.Default);

                sr = new StreamReader(AnoHosp_File, Encoding.Default);
                string line = string.Empty;
                int i_ignore;
                int i_lineread = i_ignore = 0;
                int i_linekeep = 0;
                int i_lineremove = 0;
                try
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        i_lineread++;
                        // Blank lines only raise the ignored count; they are neither kept nor
                        // reported as errors.
                        if (line.Length == 0)
                        {
                            i_ignore++;
                        }
                        else if (VerifAnoHosp(line))
                        {
                            i_linekeep++;
                            // VerifAnoHosp only accepts 163-character lines, so every kept line
                            // reaches this point at 163 characters and leaves it at 164 with a
                            // trailing "0".
                            if (line.Length == 163)
                            {
                                line = line + "0";
                            }
                            // Unlike a signature failure, which only skips the line, a failed key
                            // check throws and aborts the whole import through the outer catch.
                            if (!Verif_cleHashMAGIC(line))
                                throw new Exception("Fichier ANO_HOSP contenant une anomalie" + Environment.NewLine + "Veuillez vérifier le fichier!");
                            // Drops the 16-character prefix, which holds the signature at 8 to 15,
                            // so a 164-character line is written as 148 characters.
                            line = line.Remove(0, 16);
                            sw.WriteLine(line);
                        }
                        else
                        {
                            i_lineremove++;
                            // The rejected line is reported and dropped; processing continues with
                            // the next line.
                            PivoineManager.ErreurAnoHospChainageSejour(line);
                        }
                    }

                    // Reports lines read, kept and removed; blank lines are counted in the read
                    // total but in neither kept nor removed, and are reported separately below.
                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR, i_lineread, i_linekeep, i_lineremove));

                    if (i_lineremove > 0)
                    {
                        PivoineManager.RapportChainageSejour(Log.RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR);
                    }

                    PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, i_ignore));

                    PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);
                }
                finally
                {
                    // The writer must be closed, and so flushed, before the temp file is reopened
                    // for the bulk insert below.
                    if (sw != null) sw.Close();
                    if (sr != null) sr.Close();
                }

                //Teste si les fichiers HOSP et HOSPPMSI ne sont pas vides !!!

                if (i_linekeep == 0)
                {
                    // Raised both for a file with only blank lines and for one whose lines all
                    // failed the signature check.
                    throw new Exception("Le fichier ANO_HOSP est vide." + Environment.NewLine + "Vérifier que vous avez bien téléchargé les fichiers dans le bon sens.");
                }

                // Création de la table ANOHOSP
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP))
                {
                    throw new Exception("Erreur Lors de la création de la table \"ANOHOSP\" dans la base SQL");
                }

                // Reopened in the Encoding.Default of the writer that produced the file.
                srtmp = new StreamReader(strPathTmp + Constantes.ANO_HOSP_FILE_TMP, Encoding.Default);
                // Column layout passed to the bulk insert in this order with these widths: CODRET
                // 4, NOSEJ 17, IDADMIN 20, ENTETE 106, FINENR 3.
                List<Format> lformat = new List<Format>();
                lformat.Add(new Format("CODRET", 4, DbType.String, false));
                lformat.Add(new Format("NOSEJ", 17, DbType.String, true));
                lformat.Add(new Format("IDADMIN", 20, DbType.String, true));
                lformat.Add(new Format("ENTETE", 106, DbType.String, false));
                lformat.Add(new Format("FINENR", 3, DbType.String, true));

                if (!_base.InsertionParFichierParFormat(Requete.INSERTION_ANO_HOSP, srtmp, lformat))
                    throw new Exception("Erreur Insertion fichier dans la table \"ANOHOSP\" dans la base");
                srtmp.Close();

                // Post-load delete on ANOHOSP; a false return aborts the import.
                if (!(_base.Delete(Requete.DELETE_ANO_HOSP)))
                    throw new Exception("Erreur Lors de la supression des elements de la table \"ANOHOSP\" par \"casse ou espaces\" dans la base SQL");
            }
            catch (Exception e)
            {
                // Every failure inside the try, including the key-check exception, is wrapped with
                // the ANO_HOSP_IMPORT code. The FileNotFoundException above is thrown before the
                // try and is not wrapped here.
                throw new PivoineException(e.Message, e, Constantes.ANO_HOSP_IMPORT);
            }
            finally
            {
                // Closing again after the explicit Close above is harmless for StreamReader, and
                // it covers the case where an exception comes first.
                if (srtmp != null) srtmp.Close();
            }
        }


        /// <summary>
        /// Receives the 164-character line before its prefix is removed, so index 16 is where
        /// CODRET starts and the 17 characters at index 20 line up with the NOSEJ column of the
        /// later layout. When the 3 characters at 16 equal NOM_MAGIC_LOWER_CASE, NOSEJ must equal
        /// NOM_HASH_CLE_ANO_HOSP, otherwise the line fails. Any other prefix passes.
        /// </summary>
        private bool Verif_cleHashMAGIC(string Ano_Hosp)
        {
            try
            {
                string strMagic = Ano_Hosp.Substring(16, 3);

                if (strMagic == Constantes.NOM_MAGIC_LOWER_CASE)
                {
                    string strHash = Ano_Hosp.Substring(20, 17);
                    if (strHash != Constantes.NOM_HASH_CLE_ANO_HOSP)
                        return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // A string too short for the Substring calls would surface here; lines from
                // Importer_ANO_HOSP are always 164 characters.
                throw new PivoineException(ex.Message, ex, Constantes.ANO_HOSP_VERIF);
            }
        }
        /// <summary>
        /// Normalises single characters at indexes 4, 5 and 6 by removing one character and
        /// inserting its replacement. At 4 and 5, "A" or "1" become "1"; at 6, "A" becomes "1" and
        /// "O" becomes "0". For example "abcdA1O" becomes "abcd110". The string must have at least
        /// 7 characters, or Substring throws.
        /// </summary>
        private string MappingCodeRet(string ANO_HOSPCurr)
        {
            if (ANO_HOSPCurr.Substring(4, 1) == "A" || ANO_HOSPCurr.Substring(4, 1) == "1")
            {
                ANO_HOSPCurr = ANO_HOSPCurr.Remove(4, 1);
                ANO_HOSPCurr = ANO_HOSPCurr.Insert(4, "1");
            }

            if (ANO_HOSPCurr.Substring(5, 1) == "A" || ANO_HOSPCurr.Substring(5, 1) == "1")
            {
                ANO_HOSPCurr = ANO_HOSPCurr.Remove(5, 1);
                ANO_HOSPCurr = ANO_HOSPCurr.Insert(5, "1");
            }

            if (ANO_HOSPCurr.Substring(6, 1) == "A")
            {
                ANO_HOSPCurr = ANO_HOSPCurr.Remove(6, 1);
                ANO_HOSPCurr = ANO_HOSPCurr.Insert(6, "1");
            }
            else if (ANO_HOSPCurr.Substring(6, 1) == "O")
            {
                ANO_HOSPCurr = ANO_HOSPCurr.Remove(6, 1);
                ANO_HOSPCurr = ANO_HOSPCurr.Insert(6, "0");
            }
            return ANO_HOSPCurr;
        }
        /// <summary>
        /// Filters the HOSPPMSI file into a temp file of fixed 40-character uppercase lines, loads
        /// it into HOSPPMSI as two 20-character columns, then trims both columns and deletes rows
        /// through DELETE_HOSP_PMSI_NOSEJ. In CreerANO this runs before Importer_ANO_HOSP, and both
        /// tables are needed by Supprimer_Doublons.
        /// </summary>
        private void Importer_HOSP_PMSI()
        {
            //Verif existance du fichier
            if (!File.Exists(chaineHospPMSI_File))
                throw new FileNotFoundException(Constantes.HOSP_PMSI_FICHIER_NOTFOUND, chaineHospPMSI_File);
            StreamWriter swtmp = null;
            StreamReader sr = null;
            StreamReader srtmp = null;
            try
            {
                string strPathTmp = Path.GetTempPath();

                PivoineManager.RapportChainageSejour(Log.RCS_P1_RAPPORT_CHAINAGE_SEJOUR);

                //Delecture du fichier .raw afin de garder seulement les lignes de la bonne longueur et d'elever les espaces
                string pathTmpHospPrep = Path.GetTempPath() + Constantes.HOSP_PMSI_FILE_TMP;
                // Clears the previous run's temp file; this path is the same one rebuilt from
                // strPathTmp when the file is reopened below.
                File.Delete(pathTmpHospPrep);
                // Closed explicitly below, and again in finally when an exception comes first.
                swtmp = new StreamWriter(pathTmpHospPrep, false, Encoding.Default);
                sr = new StreamReader(chaineHospPMSI_File, Encoding.Default);
                string line = string.Empty;
                int i_ignore;
                int i_lineread = i_ignore = 0;
                int i_linekeep = 0;
                int i_lineremove = 0;
                // Keeps only lines of 21 to 40 characters inclusive. Lines of 20 characters or
                // fewer, or of 41 or more, are logged and dropped; empty lines are only counted.
                while ((line = sr.ReadLine()) != null)
                {
                    i_lineread++;
                    if (line.Length == 0)
                        i_ignore++;
                    else if (line.Length > 20 && line.Length < 41)
                    {
                        i_linekeep++;
                        // Padding to 40 fills exactly the two 20-character columns of the layout
                        // below. For example, a 25-character line gets 15 trailing spaces and is
                        // uppercased.
                        swtmp.WriteLine(line.PadRight(40).ToUpper());
                    }
                    else
                    {
                        i_lineremove++;
                        PivoineManager.ErreurHospPmsiChainageSejour(line);
                    }
                }

                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR, i_lineread, i_linekeep, i_lineremove));
                if (i_lineremove > 0)
                {
                    PivoineManager.RapportChainageSejour(Log.RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR);
                }
                PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR, i_ignore));
                PivoineManager.RapportChainageSejour(Log.FIN_RAPPORT);

                // Both streams are closed before the temp file is read back; the finally block
                // closes them again when an exception comes first.
                swtmp.Close();
                sr.Close();

                // Raised when no line had a valid length, including for a file containing only
                // blank lines.
                if (i_linekeep == 0) throw new Exception("Le fichier HOSPPMSI est vide." + Environment.NewLine + "Vérifier que vous avez bien téléchargé les fichiers dans le bon sens.");


                // Création de la table HOSPPMSI
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_HOSP_PMSI))
                {
                    throw new Exception("Erreur Lors de la création de la table \"HOSPPMSI\" dans la base SQL");
                }

                srtmp = new StreamReader(strPathTmp + Constantes.HOSP_PMSI_FILE_TMP, Encoding.Default);
                List<Format> lformat = new List<Format>();
                // Creation du derniers fichier a importer (bon)
                lformat.Add(new Format("IDADMIN", 20, DbType.String, true));
                // IDADMIN takes characters 0 to 19 and NOSEJ characters 20 to 39 of each padded
                // line.
                lformat.Add(new Format("NOSEJ", 20, DbType.String, true));


                if (!_base.InsertionParFichierParFormat(Requete.INSERT_HOSP_PMSI, srtmp, lformat))
                    throw new Exception("Erreur Insertion fichier dans la table \"HOSPPMSI\" dans la base");
                srtmp.Close();

                // The trims remove the spaces added by PadRight above, and they run before the
                // delete so that query sees the trimmed values.
                if (!(_base.Update(Requete.UPDATE_HOSP_PMSI_TRIMIDADMIN)))
                    throw new Exception("Erreur Lors du \"TRIM\" de la colonne \"IDADMIN\" de la table \"HOSPPMSI\" dans la base SQL");
                if (!(_base.Update(Requete.UPDATE_HOSP_PMSI_TRIMNOSEJ)))
                    throw new Exception("Erreur Lors du \"TRIM\" de la colonne \"NOSEJ\" de la table \"HOSPPMSI\" dans la base SQL");
                if (!(_base.Delete(Requete.DELETE_HOSP_PMSI_NOSEJ)))
                    throw new Exception("Erreur Lors de la supression des elements de la table \"HOSPPMSI\" par \"NOSEJ\" null dans la base SQL");
            }
            catch (Exception e)
            {
                // Wraps every failure after the existence check with the HOSP_PMSI_IMPORT code.
                throw new PivoineException(e.Message, e, Constantes.HOSP_PMSI_IMPORT);
            }
            finally
            {
                if (swtmp != null) swtmp.Close();
                if (sr != null) sr.Close();
                if (srtmp != null) srtmp.Close();
            }
        }

        /// <summary>
        /// Converts a date text to MMYYYY, for example a date in March 2021 gives "032021". Parsing
        /// uses the current culture, and any text that fails to parse, including an empty string,
        /// yields six spaces, so the output field keeps its width.
        /// </summary>
        private string MoisAnDateEnt(string datent)
        {
            string sRet = string.Empty;
            try
            {
                DateTime ddat = DateTime.Parse(datent);
                sRet = ddat.Month.ToString().PadLeft(2, '0') + ddat.Year.ToString().PadLeft(4, '0');
            }
            catch
            {
                sRet = "".PadLeft(6);
            }
            return sRet;
        }
        #region RetourneIDSejCR
        /// <summary>
        /// Methode qui retourne le l'id sejour courant selon ans, date d'entree et mois extraits de l'IPP
        /// </summary>
        /// <param name="IPP">l'IPP</param>
        /// <param name="DateRef">la date de reference serveur</param>
        /// <returns>l'idsej corespondant ou ; "" si aucune correspondance</returns>
        private string RetourneIDSejCR(string IPP, DateTime DateRef)
        {
            string sRet = string.Empty;
            try
            {
                sRet = Quatevia.PIVOINE.COMMON.Utils.calcidsej(IPP, DateRef);
                return sRet.PadLeft(6).Substring(0, 6);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.HOSP_PMSI_SEJCOURANT);
            }
        }
        #endregion RetourneIDSejCR
        #region RetourneSejCourant
        /// <summary>
        /// Methode qui retourne le une clef dans le tableau
        /// </summary>
        private string RetourneSejCourant(List<List<object>> TabCorr, string sCle)
        {
            try
            {
                foreach (List<object> array in TabCorr)
                {
                    if (array[0].ToString() == sCle) return (array[1].ToString());
                }
                return string.Empty.PadLeft(20, '@');
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.HOSP_PMSI_SEJCOURANT);
            }
        }
        #endregion RetourneSejCourant

        /// <summary>
        /// Génération du fichier ANO
        /// </summary>
        private void ExporterANO()
        {
            StreamWriter sw = null;
            string strIdSej = string.Empty;
            string strNoSej = string.Empty;
            try
            {
                File.Delete(chaineResultFile);
                sw = new StreamWriter(chaineResultFile, false, Encoding.Default);

                // Creation de la table resultat
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_FINAL))
                    throw new Exception("Erreur Lors de la création de la table \"FIN_ANO\" dans la base SQL");


                // Creation des index
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_INFOSEJ))
                    throw new Exception("Erreur Lors de la création de l'index \"INDEX_INFOSEJ\" dans la base SQL");
                // Indexes are created before the inserts and selects that follow.
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANO_PMSI_NOSEJ))
                    throw new Exception("Erreur Lors de la création de l'index \"INDEX_ANO_PMSI_NOSEJ\" dans la base SQL");

                // Insertion des bonnes longueurs et du nosej
                if (!_base.Insertion(Requete.INSERT_ANO_FINAL))
                    throw new Exception("Erreur Lors de l'insertion de valeurs dans les variables \"CODRET\" et \"NOSEJ\" de la table \"ANO_FINAL\" dans la base SQL");
                // Insertion des azg et azc
                if (!_base.Insertion(Requete.INSERT_ANO_FINAL2))
                    throw new Exception("Erreur Lors de l'insertion de valeurs dans les variables \"AZG\" et \"AZC\" de la table \"ANO_FINAL\" dans la base SQL");
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANOFIN))
                    throw new Exception("Erreur Lors de la création de l'index \"INDEX_ANOFIN\" dans la base SQL");

                // Both result sets are held fully in memory. Row columns are read by position
                // below: 0 identifier, 1 and 2 dates, 3 code string of at least six characters, 4
                // correspondence key, 5 text, 6 value appended to COMPLEMENT_NODEDAM.
                List<List<object>> tabAno_Final = _base.Selection(Requete.SELECT_ANO_FINAL);
                List<List<object>> tabCorr_idadmin_key = _base.Selection(Requete.SELECT_CORR_NOSEJ_NOSEQ);

                // Creation du DataSet des erreurs

                _dsAno = new dsAno();
                // One summary row per control, numbered 1 to 6, matching character positions 0 to
                // 5 of the code in column 3. The rows are added to the table only after the loop,
                // once their counts are set.
                dsAno.TYPE_ERREURRow _TypeErr1 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr1.NumControl = 1; _TypeErr1.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE1;
                dsAno.TYPE_ERREURRow _TypeErr2 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr2.NumControl = 2; _TypeErr2.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE2;
                dsAno.TYPE_ERREURRow _TypeErr3 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr3.NumControl = 3; _TypeErr3.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE3;
                dsAno.TYPE_ERREURRow _TypeErr4 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr4.NumControl = 4; _TypeErr4.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE4;
                dsAno.TYPE_ERREURRow _TypeErr5 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr5.NumControl = 5; _TypeErr5.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE5;
                dsAno.TYPE_ERREURRow _TypeErr6 = _dsAno.TYPE_ERREUR.NewTYPE_ERREURRow();
                _TypeErr6.NumControl = 6; _TypeErr6.LibType = Quatevia.Pmsi.Pivoine.Metier.Message.LIB_TYPE6;

                // Variable pour le compte d'anomalie
                int nb1 = 0, nb21 = 0, nb31 = 0, nb41 = 0, nb51 = 0, nb61 = 0;
                foreach (List<object> array in tabAno_Final)
                {
                    // A key missing from the correspondence aborts the whole export. Lines already
                    // written stay in the partly written result file, which the finally block
                    // closes.
                    if ((strNoSej = RetourneSejCourant(tabCorr_idadmin_key, array[4].ToString())) == string.Empty.PadLeft(20, '@')) //def_std
                        throw new Exception("Erreur Lors de la correspondance Retournesej"); //def_std

                    // on recalcule l'idsej qui peut etre different de IDSEJ issu de AG_ANO_HOSP
                    strIdSej = RetourneIDSejCR(array[0].ToString().PadLeft(17), Convert.ToDateTime(array[1]));//def_41804

                    DateTime d1 = Convert.ToDateTime(array[1]);//def_41803
                    DateTime d2 = Convert.ToDateTime(array[2]);//def_41803
                    #region Mapping pour avoir en format DDMMYYYY

                    // Builds DDMMYYYY with zero padding, for example 5 March 2021 gives
                    // "05032021".
                    string strDJ_1 = d1.Day.ToString().PadLeft(2, '0') + (d1.Month.ToString().PadLeft(2, '0')) + (d1.Year.ToString().PadLeft(4, '0'));//def_41803
                    string strDJ_2 = "";//def_41803
                    // An unset second date, DateTime.MinValue, is written as eight spaces instead
                    // of "01010001".
                    if (d2 == default(DateTime))//def_41803
                        strDJ_2 = "".PadLeft(8);//def_41803
                    else//def_41803
                        strDJ_2 = d2.Day.ToString().PadLeft(2, '0') + (d2.Month.ToString().PadLeft(2, '0')) + (d2.Year.ToString().PadLeft(4, '0'));//def_41803
                    #endregion//def_41803

                    // A text shorter than 106 characters is replaced by 106 spaces rather than
                    // padded, so its content is dropped. This guarantees the Substring(0, 16) and
                    // Substring(19, 65) calls below stay in range.
                    if (array[5].ToString().Length < 106)
                        array[5] = string.Empty.PadLeft(106, ' ');

                    // Field order follows FORMAT_ECRITURE_ANO: the two FINESS codes, the
                    // configured prefix plus column 6, MMYYYY of the entry date, and the code
                    // padded with zeros to 6. Next come the sixth identifier character, then
                    // column 0 on 17 characters, then the first five identifier characters. Then
                    // the key padded with zeros to 6, both dates, text characters 0 to 15, three
                    // spaces in place of text characters 16 to 18, text characters 19 to 83, and
                    // 34 trailing spaces. A missing COMPLEMENT_NODEDAM setting is null, which
                    // string concatenation treats as empty.
                    sw.WriteLine(Constantes.FORMAT_ECRITURE_ANO, chaineFINESS_EJ.PadRight(9), chaineFINESS_GEO.PadRight(9), ConfigurationSettings.AppSettings["COMPLEMENT_NODEDAM"] + array[6].ToString(), MoisAnDateEnt(array[1].ToString()), array[3].ToString().PadLeft(6, '0'), strIdSej.Substring(5, 1), array[0].ToString().PadLeft(17, ' '), strIdSej.Substring(0, 5).PadLeft(5), array[4].ToString().PadLeft(6, '0'), strDJ_1, strDJ_2, array[5].ToString().Substring(0, 16).PadRight(16, ' '), string.Empty.PadLeft(3, ' '), array[5].ToString().Substring(19, 65).PadRight(65, ' '), string.Empty.PadLeft(34, ' '));

                    // Gestion des erreurs //
                    string sRes = array[3].ToString().Substring(0, 1);

                    if (sRes != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sRes)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_11; _err.NumControl = 1; nb1++;
                                break;
                            case "O":
                                _err.LibCodeRetour = Message.CODE_RETOUR_12; _err.NumControl = 1; nb1++;
                                break;
                            case "1":
                                _err.LibCodeRetour = Message.CODE_RETOUR_13; _err.NumControl = 1; nb1++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 1; nb1++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }

                    // Character 1 drives control 2: "A", "C" and "9" set a label and increment
                    // nb21.
                    string sACP = array[3].ToString().Substring(1, 1);

                    if (sACP != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sACP)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_21; _err.NumControl = 2; nb21++;
                                break;
                            case "C":
                                _err.LibCodeRetour = Message.CODE_RETOUR_22; _err.NumControl = 2; nb21++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 2; nb21++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }

                    // Character 2 drives control 3: "A", "B" and "9" set a label and increment
                    // nb31.
                    string sR1 = array[3].ToString().Substring(2, 1);

                    if (sR1 != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sR1)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_31; _err.NumControl = 3; nb31++;
                                break;
                            case "B":
                                _err.LibCodeRetour = Message.CODE_RETOUR_32; _err.NumControl = 3; nb31++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 3; nb31++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }

                    // Character 3 drives control 4: "A" and "9" set a label and increment nb41.
                    string sR2 = array[3].ToString().Substring(3, 1);

                    if (sR2 != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sR2)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_41; _err.NumControl = 4; nb41++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 4; nb41++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }

                    // Character 4 drives control 5: "A", "B", "C" and "9" set a label and
                    // increment nb51.
                    string sR3 = array[3].ToString().Substring(4, 1);

                    if (sR3 != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sR3)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_51; _err.NumControl = 5; nb51++;
                                break;
                            case "B":
                                _err.LibCodeRetour = Message.CODE_RETOUR_52; _err.NumControl = 5; nb51++;
                                break;
                            case "C":
                                _err.LibCodeRetour = Message.CODE_RETOUR_53; _err.NumControl = 5; nb51++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 5; nb51++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }
                    // Character 5 drives control 6: "A" and "9" set a label and increment nb61.
                    // "9" maps to CODE_RETOUR_9 at every position.
                    string sR4 = array[3].ToString().Substring(5, 1);

                    if (sR4 != "S")
                    {
                        dsAno.ERREURRow _err = _dsAno.ERREUR.NewERREURRow();
                        _err.NumSejour = strNoSej;
                        switch (sR4)
                        {
                            case "A":
                                _err.LibCodeRetour = Message.CODE_RETOUR_61; _err.NumControl = 6; nb61++;
                                break;
                            case "9":
                                _err.LibCodeRetour = Message.CODE_RETOUR_9; _err.NumControl = 6; nb61++;
                                break;
                        }
                        _dsAno.ERREUR.Rows.Add(_err);
                    }
                }
                // Counts are assigned before the six summary rows are added, so all six rows
                // appear even when a count is zero.
                _TypeErr1.NbErreur = nb1;
                _TypeErr2.NbErreur = nb21;
                _TypeErr3.NbErreur = nb31;
                _TypeErr4.NbErreur = nb41;
                _TypeErr5.NbErreur = nb51;
                _TypeErr6.NbErreur = nb61;

                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr1);
                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr2);
                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr3);
                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr4);
                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr5);
                _dsAno.TYPE_ERREUR.Rows.Add(_TypeErr6);

                // The path is the working directory, the NOM_REPERTOIRE_LOG setting and the file
                // constant joined as is. IgnoreSchema writes only the data, not the dataset
                // schema.
                _dsAno.WriteXml(_reptrav + ConfigurationSettings.AppSettings["NOM_REPERTOIRE_LOG"] + Constantes.FIC_LOG_ELT_ERR_XML, XmlWriteMode.IgnoreSchema);
                // Set only after the file and the XML are complete; any earlier failure leaves
                // Moteur.FichierAno untouched.
                Moteur.FichierAno = this.chaineResultFile;
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.ANO_EXPORT);
            }
            finally
            {
                // Closing here also flushes the lines already written when the loop fails part
                // way.
                if (sw != null) sw.Close();
                strNoSej = null;
            }
        }
        /// <summary>
        /// Supprimer les doublons dans les différentes tables et préparer la table de fusion
        /// </summary>
        private void Supprimer_Doublons()
        {
            int i_numSeuil = 0;
            try
            {
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P3_RAPPORT_CHAINAGE_SEJOUR);


                // Creation de la jointure d'ANOHOSP et HOSPPMSI sur IDSEJ et NOSEJ quand possible
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_INFOSEJ))
                    throw new Exception("Erreur Lors de la suppression de la table \"INFOSEJ\" dans la base SQL");
                if (!_base.Insertion(Requete.INSERTION_INFOSEJ_TABCOR))
                    throw new Exception("Erreur Lors de l'insertion des valeurs dans la table \"INFOSEJ\" dans la base SQL");
                // Creation d'un index sur NOSEJD pour accelerer les requetes
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_NOSEJ))
                    throw new Exception("Erreur Lors de la création de l'index \"INDEX_IDSEJ\" sur la TABLE \"INFOSEJ\" dans la base SQL");

                i_numSeuil = 0;
                // Selected after INFOSEJ and its index exist, and before any delete below changes
                // the data.
                List<List<object>> tabDoublons = _base.Selection(Requete.SELECT_IDADMIN_SUP_1);
                #region Gestion des Erreurs !! Comptage d'erreurs de patien rejetes !! <= 1

                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P3_ANOHOSP_NUMADM_PATIENTDIF);
                foreach (List<object> array in tabDoublons)
                {
                    i_numSeuil++;
                    // The row's columns become the format arguments in order, so the format string
                    // must not reference more placeholders than the row has columns, or
                    // string.Format throws.
                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF, array.ToArray()));
                }
                #endregion

                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_IDADMIN))
                    throw new Exception("Erreur Lors de la supression de l'index \"INDEX_HOSPPMSI_IDADMIN\" sur la table \"HOSPPMSI\" dans la base SQL");
                if (!_base.CreationNouvelleTable(Requete.CREATE_INDEX_HOSPPMSI_NOSEJ))
                    throw new Exception("Erreur Lors de la supression de l'index \"INDEX_HOSPPMSI_NOSEJ\" sur la table \"HOSPPMSI\" dans la base SQL");
                if (!_base.Delete(Requete.DELETE_ANOHOSP_IDADMIN))
                    throw new Exception("Erreur Lors de la supression des enregistrements dans la table \"ANOHOSP\" dans la base SQL");
                // The copy, purge and reinsert must run in this order; purging ANOHOSP before
                // INSERT_ANO_HOSP_TMP has copied the rows would empty the table.
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANO_HOSP_TMP))
                    throw new Exception("Erreur Lors de la création de la table \"ANOHOSP_TMP\" dans la base SQL");
                // Ajout des bonnes valeurs seulement mais pertes des id 
                if (!_base.Insertion(Requete.INSERT_ANO_HOSP_TMP))
                    throw new Exception("Erreur Lors de l'insertion des bonnes valeurs elements de controle dans la table \"ANO_HOSP_TMP\" dans la base SQL");
                if (!_base.Delete(Requete.DELETE_ALL_ANO_HOSP))
                    throw new Exception("Erreur Lors de la purge de la table \"ANOHOSP\" dans la base SQL");
                if (!_base.Insertion(Requete.INSERT_ANO_HOSP_WO_DOUB))
                    throw new Exception("Erreur Lors de l'insertion des bonnes valeurs elements de controle dans la table \"ANOHOSP\" dans la base SQL");

                if (i_numSeuil == 0) Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);

                i_numSeuil = 0;
                // recuperer les NOSEJ differents foires
                {
                    // The block scopes this list to the HOSPPMSI step; the same list is used first
                    // for the report and then for the deletes.
                    List<List<object>> t_err_hosp = _base.Selection(Requete.SELECT_NOSEJ_HOSP_PMSI);

                    #region Gestion des Erreurs / Comptage

                    Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF);
                    foreach (List<object> array in t_err_hosp)
                    {
                        i_numSeuil++;
                        Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF, array.ToArray()));
                    }
                    #endregion

                    foreach (List<object> array in t_err_hosp)
                    {
                        // One delete per reported NOSEJ. Single quotes are doubled so the value
                        // stays inside the SQL literal of the format string, for example O'Neil
                        // becomes O''Neil.
                        if (!_base.Delete(string.Format(Requete.DELETE_HOSP_PMSI_PAR_NOSEJ, array[0].ToString().Replace("'", "''"))))
                            throw new Exception("Erreur Lors de la suppression des champs NOSEJ \"NOT NULL\" de la table \"HOSPPMSI\" dans la base");
                    }

                    if (i_numSeuil == 0) Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P3_AUCUNE_ERREUR);

                    i_numSeuil = 0;
                }

            }
            catch (System.Exception ex)
            {
                // Any failure, including a false return turned into an exception, is wrapped with
                // the DOUBLONS_SUPPRESSION code.
                throw new PivoineException(ex.Message, ex, Constantes.DOUBLONS_SUPPRESSION);
            }
        }

        /// <summary>
        /// methode qui recupere l'idsej original a partir de l'identifiant admin
        /// </summary>
        private void Creer_ANO_PMSI()
        {
            int i_numSeuil = 0;
            try
            {
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P4_NUMADM_NON_PRESENT_ANOHOSP);
                // Creation Table ANOPMSI
                if (!_base.CreationNouvelleTable(Requete.CREATION_TABLE_ANOPMSI))
                    throw new Exception("Erreur Lors de la création de la table \"ANOPMSI\" dans la base SQL");
                if (!_base.CreationNouvelleTable(Requete.CREATION_INDEX_ANOHOSP))
                    throw new Exception("Erreur Lors de la création de l'index \"INDEX_ANOPMSI\" dans la base SQL");

                if (!_base.Insertion(Requete.INSERT_ANO_PMSI))
                    throw new Exception("Erreur Lors de l'insetion des valeurs dans la table \"ANOPMSI\" dans la base SQL");

                // Read after the insert, so the report reflects the tables as they are once
                // ANOPMSI is filled.
                List<List<object>> idadmin_Err = _base.Selection(Requete.SELECT_HOSP_PMSI);

                // Gestion des erreurs
                if (idadmin_Err.Count > 0)
                {
                    foreach (List<object> array in idadmin_Err)
                    {
                        i_numSeuil++;
                        Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(string.Format(Log.RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP, array.ToArray()));
                    }
                }
                if (i_numSeuil == 0) Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(Log.RCS_P4_AUCUNE_ERREUR);
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.ANO_PMSI_CREATION);
            }
        }
        /// <summary>
        /// Drops the work tables one after another. The first drop that returns false throws, so
        /// the remaining tables are left in the database.
        /// </summary>
        private void NettoyerBase()
        {
            try
            {
                if (!_base.Delete(Requete.DROP_TABLE_ANO_FINAL))
                    throw new Exception("Erreur Lors de la supression de la table \"ANO_FINAL\" dans la base");
                if (!_base.Delete(Requete.DROP_TABLE_ANO_HOSP))
                    throw new Exception("Erreur Lors de la supression de la table \"ANO_HOSP\" dans la base");
                if (!_base.Delete(Requete.DROP_TABLE_ANO_HOSP_TMP))
                    throw new Exception("Erreur Lors de la supression de la table \"ANO_HOSP_TMP\" dans la base");
                if (!_base.Delete(Requete.DROP_TABLE_ANO_PMSI))
                    throw new Exception("Erreur Lors de la supression de la table \"ANO_PMSI\" dans la base");
                if (!_base.Delete(Requete.DROP_TABLE_HOSP_PMSI))
                    throw new Exception("Erreur Lors de la supression de la table \"HOSP_PMSI\" dans la base");
                if (!_base.Delete(Requete.DROP_INFOSEJ))
                    throw new Exception("Erreur Lors de la supression de la table \"INFOSEJ\" dans la base");
                if (!_base.Delete(Requete.DROP_RPS))
                    throw new Exception("Erreur Lors de la suppression des tables de RPS");
                if (!_base.Delete(Requete.DROP_ERR))
                    throw new Exception("Erreur Lors de la suppression de la table ERR");
                if (!_base.Delete(Requete.DROP_VARERR))
                    throw new Exception("Erreur Lors de la suppression de la table VARERR");
                if (!_base.Delete(Requete.DROP_VAR))
                    throw new Exception("Erreur Lors de la suppression de la table VAR");
                if (!_base.Delete(Requete.DROP_TABLE_TABCOR))
                    throw new Exception("Erreur Lors de la suppression de la table tabCor");
            }
            catch (System.Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.ANO_NETTOYAGE);
            }
        }

        /// <summary>
        /// The order matters: both imports create the tables that Supprimer_Doublons alters, the
        /// export reads the tables built before it, and NettoyerBase drops them last. Any exception
        /// from a step skips the later steps, including the cleanup, and is wrapped again with the
        /// CRT_ANO code.
        /// </summary>
        public void CreerANO()
        {
            try
            {
                // Writes the report header stamped with the current local time before any file is
                // read.
                Quatevia.PIVOINE.COMMON.PivoineManager.RapportChainageSejour(string.Format(Log.ENTETE_RAPPORT_CHAINAGE_SEJOUR, DateTime.Now.ToString()));
                Importer_HOSP_PMSI();
                Importer_ANO_HOSP();
                Supprimer_Doublons();
                Creer_ANO_PMSI();
                ExporterANO();
                NettoyerBase();
            }
            catch (Exception ex)
            {
                throw new PivoineException(ex.Message, ex, Constantes.CRT_ANO);
            }
        }

        #region ChainageSejour
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ChainagePsy()
        {
            Licence.Check.Ctrl();
            this._base = new GestionBase();
        }
        #endregion ChainageSejour        
    }

}
