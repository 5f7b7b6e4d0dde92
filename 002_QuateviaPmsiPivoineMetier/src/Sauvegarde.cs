/*
 * Backs up one processing run. It empties two workspace folders, copies the input files and the
 * generated output files into them under names starting with the run's root name, zips each folder
 * into the backup directory, and then computes a signature over the copied files. That signature
 * is written, together with the run's counters, to a text file. SauvegardeFichiersTraitement runs
 * these steps in order and stops before the signature if zipping fails. All paths, flags, the
 * archive name and the signature pass through static members of Rep and Moteur, and failures are
 * shown in a message box and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;
using System.IO;
using System.Windows.Forms;
using QUATEVIA.API.PP.Commun.Utils;
using System.Collections;

namespace Quatevia.Pmsi.Pivoine.Metier
{
    class Sauvegarde
    {
        /// <summary>
        /// Returns true only when both zips and the signature file succeed. Emptying the folders
        /// must come first, because the File.Copy calls below do not overwrite and throw if a
        /// target name already exists.
        /// </summary>
        public static bool SauvegardeFichiersTraitement()
        {
            string sMessage;
            try
            {
                ReinitRepSauvegarde();
                SauvegarderFichiersEntree();
                SauvegarderFichiersSortie();

                if (!CreerZipSauvegardeInOut())
                { return false; }
                // The folder listings are read after zipping, so the signature covers the same
                // files that went into the two archives.
                return CreerFichierSignatureDatim(Directory.GetFiles(Rep.WksSauvIn), Directory.GetFiles(Rep.WksSauvOut));
             }
            catch (Exception ex)
            {
                // This catch also receives copy failures and any exception raised in
                // CreerFichierSignatureDatim before that method's own try block, such as opening
                // the writer, not only failures from the reinitialisation.
                sMessage = "Problème lors de la réinitialisation du répertoire de sauvegarde." ;
                sMessage += Environment.NewLine + Environment.NewLine;
                sMessage += ex.Message;
                MessageBox.Show(sMessage, "Création du fichier de signature Datim", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Each folder ends up existing and emptied by Util.SupprimeFichiers, whether or not it
        /// existed before.
        /// </summary>
        private static void ReinitRepSauvegarde()
        {
            if (!Directory.Exists(Rep.WksSauvIn))
            { Directory.CreateDirectory(Rep.WksSauvIn); }
            else
            { Util.SupprimeFichiers(Rep.WksSauvIn); }
            
            if (!Directory.Exists(Rep.WksSauvOut))
            { Directory.CreateDirectory(Rep.WksSauvOut); }
            else
            { Util.SupprimeFichiers(Rep.WksSauvOut); }
        }


        private static void SauvegarderFichiersEntree()
        {
            string hosFichierPmsi;
            // Paths are built by plain concatenation, so Rep.WksSauvIn must end with a separator.
            // For example, a root name "R_" gives targets such as "R_RPSpublic.txt".
            string cheminDest = Rep.WksSauvIn + Moteur.ChaineRacineNomTraitement;
            if (Moteur.BoolTraitementRPS)
            {
                File.Copy(Moteur.FichierRPS, cheminDest + "RPSpublic.txt");
                File.Copy(Moteur.FichierAnoHosp, cheminDest + "AnoHosp.txt");
                // The file is saved under its normal name if it exists; otherwise the workspace
                // copy, if any, is saved under a name marking it as the default.
                if (File.Exists(Moteur.FichierHospPmsi))
                { File.Copy(Moteur.FichierHospPmsi, cheminDest + "hospi_PMSI.txt"); }
                else
                {
                    hosFichierPmsi = Rep.Wks + "hospi_PMSI.txt";
                    if (File.Exists(hosFichierPmsi))
                    { File.Copy(hosFichierPmsi, cheminDest + "hospi_PMSI_DEFAUT_ISSU_DEP.txt"); }
                }
                // This copy runs whether or not the branch above ran, so the workspace file can be
                // archived twice under two names.
                hosFichierPmsi = Rep.Wks +  "hospi_PMSI.txt";
                if (File.Exists(hosFichierPmsi))
                {File.Copy(hosFichierPmsi, cheminDest + "hospi_PMSI_Transmis.txt"); }

            }
            if (Moteur.BoolTraitementRPA)
            {
                File.Copy(Moteur.FichierRPA, cheminDest + "RPApublic.txt");
                hosFichierPmsi = Rep.Wks + "Anomalies des RPA.txt";
                if (File.Exists(hosFichierPmsi))
                { File.Copy(hosFichierPmsi, cheminDest + "AnomaliesRPA.txt"); }
            }
        }


        private static void SauvegarderFichiersSortie()
        {
            List<string> listFichier = new List<string>();
            // Output files are first copied, with the prefix, inside Rep.Wks itself. The prefixed
            // paths are collected here and copied to WksSauvOut by the loop at the end of this
            // method.
            string cheminDest = Rep.Wks + Moteur.ChaineRacineNomTraitement;
            if (Moteur.BoolTraitementRPS)
            {
                File.Copy(Rep.Wks + "ERREUR_FORMAT_CONTENU_FICHIER.txt", cheminDest + "ERR_Format_RPS.txt");
                listFichier.Add(cheminDest + "ERR_Format_RPS.txt");
                File.Copy(Rep.Wks + "INFO_BONNE_QUALITE_RPS.txt", cheminDest + "INFO_Bonne_Qualité_RPS.txt");
                listFichier.Add(cheminDest + "INFO_Bonne_Qualité_RPS.txt");
                File.Copy(Rep.Wks + "AnoNews.txt", cheminDest +  "Anomalies_DGF_Détaillées.txt");
                listFichier.Add(cheminDest + "Anomalies_DGF_Détaillées.txt");
                File.Copy(Rep.Wks + "AnoDgfCalcul.txt", cheminDest + "Anomalies_DGF.txt");
                listFichier.Add(cheminDest + "Anomalies_DGF.txt");
                File.Copy(Rep.Wks + "RPS.xml", cheminDest + "RPS_Traités.xml");
                listFichier.Add(cheminDest + "RPS_Traités.xml");
            }

            if (Moteur.BoolTraitementRPA)
            {
                File.Copy(Rep.Wks + "ANO_RPA_ErreurContenu.txt", cheminDest + "ERR_Format_RPA.txt");
                listFichier.Add(cheminDest + "ERR_Format_RPA.txt");
                File.Copy(Rep.Wks + "RPA.xml", cheminDest + "RPA_Traités.xml");
                listFichier.Add(cheminDest + "RPA_Traités.xml");
            }


            // Sauvegarde des anomalies externes
            FileInfo fi;
            // Each external anomaly file gets a prefixed copy in the same folder. The list
            // receives the original unprefixed path, so the archive holds the original name.
            foreach (string s in Directory.GetFiles(Rep.Travail + "Anomalies_Externes"))
            {
                fi = new FileInfo(s);
                File.Copy(s, Rep.Travail + "Anomalies_Externes\\" + Moteur.ChaineRacineNomTraitement +  fi.Name);
                listFichier.Add(s);
            }

            //sauvegarde de tous les fichiers inclus dais "listfichier"

            string sNomFichier, sdestfile;
            foreach (string s in listFichier)
            {
                // Empty entries are skipped. Util.CopieFichier keeps only the file name, which
                // drops the source folder.
                if (!String.IsNullOrEmpty(s))
                {
                    sNomFichier = Path.GetFileName(s);
                    sdestfile = Rep.WksSauvOut + sNomFichier; 
                    Util.CopieFichier(s, sdestfile); 
                }
            }
        }



        public static bool CreerZipSauvegardeInOut()
        {
            string sNomArchive, sArchiveIn, sArchiveOut;
            QuateviaZipNetLib ziplib;


            try
            {
                // For example, root "R" and a date-time string "D" give the archives "R_D_In.zip"
                // and "R_D_Out.zip". The name is stored in Moteur so the signature file can record
                // it.
                sNomArchive = Moteur.ChaineRacineNomTraitement + "_" + Util.CalculChaineDateHeureTraitement();
                Moteur.NomArchiveCourante = sNomArchive;
                sArchiveIn = sNomArchive + "_In.zip";
                sArchiveOut = sNomArchive + "_Out.zip";

                ziplib = new QuateviaZipNetLib();
                ziplib.FolderToZip = Rep.WksSauvIn;
                ziplib.ZipFileName = Rep.Sauvegarde + "\\" + sArchiveIn;
                ziplib.ZipFolder();

                // A new zip object is created for the output folder, so no settings from the first
                // archive carry over.
                ziplib = new QuateviaZipNetLib();
                ziplib.FolderToZip = Rep.WksSauvOut;
                ziplib.ZipFileName = Rep.Sauvegarde + "\\" + sArchiveOut;
                ziplib.ZipFolder();
                return true;
            }
            catch (Exception ex)
            {
                string sMessage = "Problème lors de la création de l'archive du traitement." ;
                sMessage += Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(sMessage, "Création du fichier Zip de sauvegarde", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            

        }

        /// <summary>
        /// Gathers both file lists into one flat temporary folder, sorts that folder's contents,
        /// and passes them to UtilPOP.ControlIntegrite.CalculVersion. The first line of
        /// SignatureDatim.txt is the result, followed by run counters.
        /// </summary>
        public static bool CreerFichierSignatureDatim(string[] repWksSauvIn, string[] repWksSauvOut)
        {
            // The signature is cleared first, so it stays empty if the calculation fails.
            Moteur.ChaineSignatureDatim = string.Empty;
            ArrayList tabFichier = new ArrayList();
            // Definition des variables
            string repWks = Rep.Wks + @"tmp";

            string nomFichier = Rep.Wks + @"SignatureDatim.txt";

            // The writer overwrites any previous file and is opened before the try block. It is
            // closed in finally.
            System.IO.StreamWriter file = new System.IO.StreamWriter(nomFichier, false, Encoding.Default);
            // Input files are added before output files. When a name appears in both lists, the
            // output copy replaces the input copy in the temporary folder.
            tabFichier.AddRange(repWksSauvIn);
            tabFichier.AddRange(repWksSauvOut);

            //Copie des fichiers dans le répertoire temporaire
            if (!Directory.Exists(repWks))
            {
                Directory.CreateDirectory(repWks);
            }

            for (int i = 0; i < tabFichier.Count; i++)
            {
                // Only the part after the last backslash is kept, which flattens both folders into
                // one.
                string[] tabCheminComplet = tabFichier[i].ToString().Split('\\');
                string nomSansChemin = tabCheminComplet[tabCheminComplet.Length - 1];
                // These checks compare name endings, so any file whose name ends with one of these
                // three strings is left out of the signature.
                if (!nomSansChemin.EndsWith("SignatureDatim.txt") &&
                    !nomSansChemin.EndsWith("LisezMoi.txt") &&
                    !nomSansChemin.EndsWith("StructureZip~Datim.txt"))
                {
                    if (File.Exists(repWks + @"\" + nomSansChemin))
                    {
                        File.Delete(repWks + @"\" + nomSansChemin);
                    }
                    File.Copy(tabFichier[i].ToString(), repWks + @"\" + nomSansChemin);
                }
            }

            // Triage des fichiers et calcul de la signature Datim
            string[] tabFichierWks = Directory.GetFiles(repWks);
            // Array.Sort on strings uses culture-sensitive comparison, so the order passed to the
            // calculation follows the current culture.
            Array.Sort(tabFichierWks);
            try
            {
                Moteur.ChaineSignatureDatim = UtilPOP.ControlIntegrite.CalculVersion(tabFichierWks);

                // The line order is signature, version, distinct anomaly count, archive name, then
                // the two RPS counters.
                file.WriteLine(Moteur.ChaineSignatureDatim);
                file.WriteLine(Moteur.ChaineSignatureVersion + "");
                file.WriteLine(Moteur.EntierNbNumAnoDistincts + "");
                file.WriteLine("ARCHIVE : " + Moteur.NomArchiveCourante + "");
                file.WriteLine("NB_RPS_ERR_FORMAT : " + Moteur.NB_RPS_ERRFORMAT);
                file.WriteLine("NB_RPS_HORSPERIODE : " + Moteur.NB_RPS_HORSPERIODE);



                return true;
            }
            catch (System.Exception ex)
            {
                
                System.Windows.Forms.MessageBox.Show("Problème lors de la création du fichier de signature Datim" + Environment.NewLine + ex.Message, "Création du fichier de signature Datim", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                ////Suppresion des fichiers temporaires
                file.Close();
                // This runs on both success and failure, after the return value has been set, so
                // the temporary folder is removed either way.
                DirectoryInfo di = new DirectoryInfo(repWks);
                // Every copied file, .txt and .xml alike, is removed before the folder is deleted.
                FileInfo[] fichiers = di.GetFiles();
                foreach (FileInfo fi in fichiers)
                {
                   
                    fi.Delete();
                }
                // This delete is not recursive; it succeeds here because only files were copied
                // into the folder and they are removed just above.
                Directory.Delete(repWks);
            }
        }

    }
}
