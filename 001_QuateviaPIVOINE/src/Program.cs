/*
 * Runs one chaining pass from application settings. It stores the working directory and input file
 * paths in the shared static Rep and Moteur fields, then creates the folders the run needs. It
 * then gives a ChainagePsy its files and FINESS codes, calls CreerANO, saves the run and shows the
 * outcome. Rep.Travail must be set first, since every path and every Rep folder is built from it.
 * Any exception along the way stops the run and shows its message in an error box.
 */
namespace Quatevia.PIVOINE
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.IO;
    using System.Windows.Forms;
    using Quatevia.Pmsi.Pivoine.Metier;
    using Quatevia.Pmsi.Pivoine.Metier.Utilite;
    using Quatevia.PIVOINE.SERVICE;

    static class Program
    {
        /// <summary>
        /// Lance le chaînage des séjours puis la sauvegarde du traitement, avec les fichiers que
        /// nomme la configuration sous le répertoire de travail, et en affiche l'issue.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                NameValueCollection config = ConfigurationSettings.AppSettings;
                // Un répertoire de travail relatif part du répertoire courant.
                Rep.Travail = Path.Combine(Environment.CurrentDirectory, config["REPERTOIRE_TRAVAIL"]);
                Moteur.ChaineRacineNomTraitement = config["RACINE_NOM_TRAITEMENT"];
                // Paths are joined by plain concatenation, so REPERTOIRE_TRAVAIL must end with a
                // separator. For example, "Data\" gives "...\Data\ANO.txt", but "Data" gives
                // "...\DataANO.txt".
                Moteur.FichierAnoHosp = Rep.Travail + config["FICHIER_ANO_HOSP"];
                Moteur.FichierHospPmsi = Rep.Travail + config["FICHIER_HOSP_PMSI"];
                Moteur.FichierRPS = Rep.Travail + config["FICHIER_RPS"];
                Moteur.FichierRPA = Rep.Travail + config["FICHIER_RPA"];
                // bool.Parse accepts only "true" or "false" in any case. A missing key or other
                // text throws, and the catch below shows the error.
                Moteur.BoolTraitementRPS = bool.Parse(config["TRAITEMENT_RPS"]);
                Moteur.BoolTraitementRPA = bool.Parse(config["TRAITEMENT_RPA"]);
                // CreateDirectory leaves existing folders as they are, so rerunning is harmless.
                foreach (string rep in new string[] { Rep.Wks, Rep.WksSauvIn, Rep.WksSauvOut, Rep.Sauvegarde, Rep.Travail + "Anomalies_Externes", Rep.Travail + config["NOM_REPERTOIRE_LOG"] })
                    Directory.CreateDirectory(rep);

                ChainagePsy chainage = new ChainagePsy();
                chainage.AnoHosp_File = Moteur.FichierAnoHosp;
                chainage.chaineHospPMSI_File = Moteur.FichierHospPmsi;
                chainage.chaineResultFile = Rep.Travail + config["FICHIER_ANO"];
                chainage.chaineRepTrav = Rep.Travail;
                chainage.chaineFINESS_EJ = config["FINESS_EJ"];
                chainage.chaineFINESS_GEO = config["FINESS_GEO"];
                chainage.CreerANO();

                // La sauvegarde affiche elle-même son erreur avant de rendre false.
                if (Sauvegarde.SauvegardeFichiersTraitement())
                    MessageBox.Show(Message.TRAITEMENT_OK, Message.INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(Message.TRAIT_ERRONE, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Message.ERREUR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
