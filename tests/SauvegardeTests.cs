/*
 * Tests Sauvegarde.SauvegardeFichiersTraitement, which packs a processing's input files into an
 * _In.zip archive and its outputs into an _Out.zip archive under Rep.Sauvegarde. It also writes
 * SignatureDatim.txt in Rep.Wks. The setup works through static Rep and Moteur properties shared
 * by every test, so Preparer rebuilds the whole working folder and resets them before each call.
 * The assertions read the archive name from Moteur.NomArchiveCourante, so they only make sense
 * after the backup has run.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using QUATEVIA.API.PP.Commun.Utils;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.Pmsi.Pivoine.Metier.Utilite;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    [Collection("Pivoine")]
    public class SauvegardeTests
    {
        private static void Ecrire(string chemin)
        {
            // The content names the file, so no two prepared files are identical.
            File.WriteAllText(chemin, "contenu de " + Path.GetFileName(chemin));
        }

        // A working folder with the processing's input files, its outputs in Rep.Wks and one
        // external anomaly file, as the processing leaves them before its backup.
        private static void Preparer(bool rpa, bool fichierHospPmsi)
        {
            string travail = Path.Combine(Path.GetTempPath(), "PivoineSauvegarde");
            if (Directory.Exists(travail)) Directory.Delete(travail, true);
            // The trailing backslash is needed because the other paths are built by appending to
            // Rep.Travail.
            Rep.Travail = travail + "\\";
            Directory.CreateDirectory(Rep.Wks);
            Directory.CreateDirectory(Rep.Sauvegarde);
            Directory.CreateDirectory(Rep.Travail + "Anomalies_Externes");
            Ecrire(Rep.Travail + "Anomalies_Externes\\Externe.txt");

            // This prefix starts every renamed entry and the archive name.
            Moteur.ChaineRacineNomTraitement = "T01_";
            Moteur.BoolTraitementRPS = true;
            Moteur.BoolTraitementRPA = rpa;
            Moteur.FichierRPS = Rep.Travail + "rps.txt";
            Moteur.FichierAnoHosp = Rep.Travail + "anohosp.txt";
            Moteur.FichierHospPmsi = Rep.Travail + "hosppmsi.txt";
            Moteur.FichierRPA = Rep.Travail + "rpa.txt";
            foreach (string f in new[] { Moteur.FichierRPS, Moteur.FichierAnoHosp, Moteur.FichierRPA })
                Ecrire(f);
            // Without a HOSP-PMSI input file, the backup falls back on the hospi_PMSI.txt in
            // Rep.Wks.
            if (fichierHospPmsi) Ecrire(Moteur.FichierHospPmsi);
            foreach (string f in new[] { "ERREUR_FORMAT_CONTENU_FICHIER.txt", "INFO_BONNE_QUALITE_RPS.txt", "AnoNews.txt",
                "AnoDgfCalcul.txt", "RPS.xml", "ANO_RPA_ErreurContenu.txt", "RPA.xml", "hospi_PMSI.txt" })
                Ecrire(Rep.Wks + f);
        }

        private static string[] Entrees(string archive)
        {
            // This must run after the backup, which sets Moteur.NomArchiveCourante; only entry
            // names are returned.
            using (ZipArchive zip = ZipFile.OpenRead(Rep.Sauvegarde + "\\" + Moteur.NomArchiveCourante + archive))
                return zip.Entries.Select(e => e.Name).ToArray();
        }

        [Fact]
        public void SauvegardeFichiersTraitement_archive_et_signe_un_traitement_RPS_et_RPA()
        {
            Preparer(true, true);

            Assert.True(Sauvegarde.SauvegardeFichiersTraitement());

            // The entries are sorted case-insensitively, so entry order within the archive is not
            // tested. Both the prepared hospi_PMSI.txt and the transmitted HOSP-PMSI file are
            // kept.
            Assert.Equal(new[] { "T01_AnoHosp.txt", "T01_hospi_PMSI.txt", "T01_hospi_PMSI_Transmis.txt", "T01_RPApublic.txt", "T01_RPSpublic.txt" },
                Entrees("_In.zip").OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            string[] sorties = Entrees("_Out.zip");
            Assert.Equal(8, sorties.Length);
            Assert.Contains("T01_RPS_Traités.xml", sorties);
            Assert.Contains("T01_RPA_Traités.xml", sorties);
            // The external anomaly file keeps its name without the prefix.
            Assert.Contains("Externe.txt", sorties);

            // The signature is recomputed over the files left in both save folders, in file-name
            // order. It must equal the first line of SignatureDatim.txt.
            string[] signees = Directory.GetFiles(Rep.WksSauvIn).Concat(Directory.GetFiles(Rep.WksSauvOut))
                .OrderBy(f => Path.GetFileName(f)).ToArray();
            string[] signature = File.ReadAllLines(Rep.Wks + "SignatureDatim.txt");
            Assert.Equal(UtilPOP.ControlIntegrite.CalculVersion(signees), signature[0]);
            Assert.Equal("ARCHIVE : " + Moteur.NomArchiveCourante, signature[3]);
            Assert.StartsWith("T01__", Moteur.NomArchiveCourante);
            Assert.False(Directory.Exists(Rep.Wks + "tmp"));
        }

        [Fact]
        public void SauvegardeFichiersTraitement_sans_fichier_HOSP_PMSI_garde_celui_du_traitement_sous_un_autre_nom()
        {
            Preparer(false, false);

            Assert.True(Sauvegarde.SauvegardeFichiersTraitement());

            Assert.Contains("T01_hospi_PMSI_DEFAUT_ISSU_DEP.txt", Entrees("_In.zip"));
            Assert.DoesNotContain("T01_RPApublic.txt", Entrees("_In.zip"));
            // Without RPA there are two fewer outputs than the eight of the RPS and RPA case.
            Assert.Equal(6, Entrees("_Out.zip").Length);
        }
    }
}
