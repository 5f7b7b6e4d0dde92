/*
 * Tests how ChainagePsy chains a HOSP-PMSI file with an ANO-HOSP file into ANO.txt, and how
 * GestionBase loads fixed-width lines into a table. The constructor clears a shared temp folder
 * before each test. The Chainage helper writes both input files there and returns a ready chain,
 * so CreerANO's output, its XML error log under Log and the RapportChainageSejour.txt report can
 * be read back and checked. The Pivoine collection keeps these tests from running in parallel with
 * other tests that share these files and folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using QUATEVIA.API.PP.BASE;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Quatevia.Pivoine.DAL;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    [Collection("Pivoine")]
    public class ChainagePsyTests
    {
        /// <summary>
        /// The path ends in a backslash because file names are appended to it directly.
        /// </summary>
        private readonly string _rep = Path.Combine(Path.GetTempPath(), "PivoineChainage") + "\\";

        public ChainagePsyTests()
        {
            // Output or logs left by an earlier run would otherwise be read back by the
            // assertions.
            if (Directory.Exists(_rep)) Directory.Delete(_rep, true);
            Directory.CreateDirectory(_rep + "Log\\");
            // The report is in the working directory, not in _rep. Deleting it makes the Contains
            // checks see only this run; File.Delete does not throw when the file is absent.
            File.Delete("RapportChainageSejour.txt");
        }

        // The licence stand-in refuses, so the chain is made without its constructor, as the
        // constructor would make it past the licence.
        private ChainagePsy Chainage(string hospPmsi, string anoHosp)
        {
            // No field initializer runs either, so any field not set below keeps its default
            // value.
            ChainagePsy chainage = (ChainagePsy)FormatterServices.GetUninitializedObject(typeof(ChainagePsy));
            typeof(ChainagePsy).GetField("_base", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(chainage, new GestionBase());
            File.WriteAllText(_rep + "hosp_pmsi.txt", hospPmsi);
            File.WriteAllText(_rep + "ano_hosp.txt", anoHosp);
            chainage.chaineHospPMSI_File = _rep + "hosp_pmsi.txt";
            chainage.AnoHosp_File = _rep + "ano_hosp.txt";
            chainage.chaineResultFile = _rep + "ANO.txt";
            chainage.chaineRepTrav = _rep;
            chainage.chaineFINESS_EJ = "123456789";
            chainage.chaineFINESS_GEO = "987654321";
            return chainage;
        }

        /// <summary>
        /// For example, Hosp("ADM001", "SEJ001") gives "ADM001", 14 spaces, "SEJ001" and a newline:
        /// 26 characters before the newline.
        /// </summary>
        private static string Hosp(string idadmin, string nosej) { return idadmin.PadRight(20) + nosej + "\n"; }

        // A signed ANO-HOSP line: prefix, MagicSign_8 of the rest, return code, anonymous number,
        // admission number, header (six return codes, entry and exit dates, then the rest).
        private static string Ano(string codret, string noano, string idadmin, string codes, string dent, string dsort)
        {
            // The body is 4 + 17 + 20 + 106 = 147 characters. For example, the header "OSSS9S" +
            // "07032023" + "15032023" + "ENTETE-FIN" is 32 characters, filled out to 106 with '*'.
            // PadRight never truncates, so longer arguments would shift every later field.
            string corps = codret + noano + idadmin.PadRight(20) + (codes + dent + dsort.PadRight(8) + "ENTETE-FIN").PadRight(106, '*');
            // The signature covers the body only, not the "ANOHOSP1" prefix, so a line is 8 + 8 +
            // 147 = 163 characters.
            return "ANOHOSP1" + MagicSign.MagicSign_8(corps) + corps + "\n";
        }

        [Fact]
        public void CreerANO_chaine_HOSP_PMSI_et_ANO_HOSP()
        {
            // The input includes a blank line, a too-short "COURTE" line, and ADM005 and ADM006
            // sharing stay number SEJ005.
            string hosp = Hosp("ADM001", "SEJ001") + Hosp("ADM002", "SEJ002") + "\n" + Hosp("ADM003", "SEJ003")
                + Hosp("ADM004", "SEJ004") + Hosp("ADM005", "SEJ005") + Hosp("ADM006", "SEJ005") + "COURTE\n";
            string a1 = Ano("0000", "ANO00000000000001", "ADM001", "OSSS9S", "07032023", "15032023");
            // Only characters 8 to 15, the signature, are replaced, so this line no longer matches
            // its body.
            string signatureFausse = a1.Substring(0, 8) + "00000000" + a1.Substring(16);
            // ADM002 has no exit date. ADM003 appears twice with two anonymous numbers, a1 is
            // repeated, and the input ends with a mag0 line carrying the hash key name.
            string ano = a1 + Ano("0000", "ANO00000000000002", "ADM002", "AC9ABA", "01022023", "") + "\n"
                + Ano("0000", "ANO00000000000003", "ADM003", "SSSSSS", "01012023", "")
                + Ano("0000", "ANO00000000000004", "ADM003", "SSSSSS", "01012023", "")
                + a1 + signatureFausse + Ano("mag0", Constantes.NOM_HASH_CLE_ANO_HOSP, "ADM009", "SSSSSS", "01012023", "");
            ChainagePsy chainage = Chainage(hosp, ano);

            chainage.CreerANO();

            string[] lignes = File.ReadAllLines(_rep + "ANO.txt");
            // Only ADM001 and ADM002 reach the output, and repeating a1 adds no line.
            Assert.Equal(2, lignes.Length);
            string l = lignes[0];
            Assert.Equal(196, l.Length);
            Assert.Equal("123456789", l.Substring(0, 9));
            Assert.Equal("987654321", l.Substring(9, 9));
            Assert.Equal("000", l.Substring(18, 3));
            Assert.Equal("032023", l.Substring(21, 6));
            Assert.Equal("OSSS9S", l.Substring(27, 6));
            Assert.Equal("1", l.Substring(33, 1));
            Assert.Equal("ANO00000000000001", l.Substring(34, 17));
            Assert.Equal("23030", l.Substring(51, 5));
            Assert.Equal("000001", l.Substring(56, 6));
            Assert.Equal("0703202315032023", l.Substring(62, 16));
            // The header is copied with its characters 16 to 18 blanked and cut at 84 characters:
            // "023ENTETE-FIN" starts at header offset 19, and 19 + 65 = 84.
            Assert.Equal("OSSS9S0703202315", l.Substring(78, 16));
            Assert.Equal("   ", l.Substring(94, 3));
            Assert.Equal("023ENTETE-FIN".PadRight(65, '*'), l.Substring(97, 65));
            Assert.Equal(new string(' ', 34), l.Substring(162));
            Assert.Equal("ANO00000000000002", lignes[1].Substring(34, 17));
            // An empty exit date leaves eight blanks after the entry date.
            Assert.Equal("01022023" + new string(' ', 8), lignes[1].Substring(62, 16));

            // ToDictionary throws if a control number appears twice, and the lookup below throws
            // if one of controls 1 to 6 is missing.
            Dictionary<string, string> nbParControle = XDocument.Load(_rep + "Log\\" + Constantes.FIC_LOG_ELT_ERR_XML)
                .Descendants("TYPE_ERREUR").ToDictionary(t => t.Element("NumControl").Value, t => t.Element("NbErreur").Value);
            Assert.Equal(new[] { "2", "1", "1", "1", "2", "1" }, new[] { "1", "2", "3", "4", "5", "6" }.Select(c => nbParControle[c]));

            string rapport = File.ReadAllText("RapportChainageSejour.txt");
            Assert.Contains("Ligne HOSP_PMSI rejetée : COURTE", rapport);
            Assert.Contains("Ligne ANO_HOSP rejetée : " + signatureFausse.TrimEnd('\n'), rapport);
            // The two ADM003 lines, records 3 and 4, are reported in phase 3 and then again in
            // phase 4.
            Assert.Contains("V3RS : Phase 3 : ADM003 : Id. enregistrements 3 et 4. Anonymat", rapport);
            Assert.Contains("V3RS : Phase 3 : SEJ005 : Id. enregistrements 5 et 6 : Numéro de séjour identique", rapport);
            Assert.Contains("V3RS : Phase 4 : ADM003 : 3 : SEJ003 : numadm ADM003", rapport);
            Assert.Contains("V3RS : Phase 4 : ADM004 : 4 : SEJ004 : numadm ADM004", rapport);
        }

        [Fact]
        public void CreerANO_s_arrete_sur_un_fichier_absent_vide_ou_a_cle_fausse()
        {
            // The same folder is reused, and each Chainage call rewrites both input files.
            ChainagePsy chainage = Chainage(Hosp("ADM001", "SEJ001"), "");
            chainage.chaineHospPMSI_File = _rep + "absent.txt";
            PivoineException ex = Assert.Throws<PivoineException>(() => chainage.CreerANO());
            Assert.Equal(Constantes.CRT_ANO, ex.Code);
            Assert.IsType<FileNotFoundException>(ex.InnerException);

            // A file holding only a rejected short line counts as empty.
            chainage = Chainage("COURTE\n", "");
            ex = Assert.Throws<PivoineException>(() => chainage.CreerANO());
            Assert.Equal(Constantes.HOSP_PMSI_IMPORT, ((PivoineException)ex.InnerException).Code);
            Assert.StartsWith("Le fichier HOSPPMSI est vide.", ex.Message);

            // A mag0 line whose anonymous number is not the hash key name stops the import.
            chainage = Chainage(Hosp("ADM001", "SEJ001"), Ano("mag0", "ANO00000000000001", "ADM001", "SSSSSS", "01012023", ""));
            ex = Assert.Throws<PivoineException>(() => chainage.CreerANO());
            Assert.Equal(Constantes.ANO_HOSP_IMPORT, ((PivoineException)ex.InnerException).Code);
            Assert.StartsWith("Fichier ANO_HOSP contenant une anomalie", ex.Message);
        }

        [Fact]
        public void GestionBase_complete_les_lignes_courtes_et_rend_null_pour_NULL()
        {
            GestionBase gestion = new GestionBase();
            Assert.True(gestion.CreationNouvelleTable("DROP TABLE IF EXISTS ESSAI; CREATE TABLE ESSAI (A TEXT, B TEXT, C TEXT)"));
            List<Format> formats = new List<Format> { new Format("A", 3, DbType.String, true), new Format("B", 4, DbType.String, false), new Format("C", 2, DbType.String, true) };
            // The line " x y" is 4 of the 9 characters needed, so it is filled with blanks. A
            // takes " x " and is trimmed to "x", B keeps "y   " untrimmed, and C's two blanks trim
            // to "".
            using (StreamReader sr = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(" x y\n"))))
                Assert.True(gestion.InsertionParFichierParFormat("INSERT INTO ESSAI (A, B, C) VALUES (@A, @B, @C)", sr, formats));
            Assert.True(gestion.Insertion("INSERT INTO ESSAI (A) VALUES ('z')"));
            // A failing statement gives false rather than an exception.
            Assert.False(gestion.Insertion("INSERT INTO ABSENTE (A) VALUES ('z')"));

            List<List<object>> lignes = gestion.Selection("SELECT A, B, C FROM ESSAI ORDER BY ROWID");
            Assert.Equal(new object[] { "x", "y   ", "" }, lignes[0]);
            // Columns never set come back as null, not as empty strings.
            Assert.Equal(new object[] { "z", null, null }, lignes[1]);
        }
    }
}
