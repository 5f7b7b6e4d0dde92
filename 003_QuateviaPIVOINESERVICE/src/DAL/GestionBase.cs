namespace Quatevia.Pivoine.DAL
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using Mono.Data.Sqlite;
    using QUATEVIA.API.PP.BASE;

    /// <summary>
    /// Accès à la base SQLite du chaînage, dont la chaîne de connexion est la clé
    /// CHAINE_CONNEXION de la configuration. Chaque méthode booléenne rend false quand sa
    /// requête échoue.
    /// </summary>
    public class GestionBase
    {
        private string _cnxstr;

        public GestionBase()
        {
            _cnxstr = ConfigurationSettings.AppSettings["CHAINE_CONNEXION"];
        }

        public bool CreationNouvelleTable(string sql) { return Executer(sql); }
        public bool Insertion(string sql) { return Executer(sql); }
        public bool Update(string sql) { return Executer(sql); }
        public bool Delete(string sql) { return Executer(sql); }

        /// <summary>
        /// Insère chaque ligne du fichier, découpée en champs consécutifs selon les longueurs des
        /// formats, en une seule transaction. Une ligne plus courte est d'abord complétée par des
        /// blancs ; un champ n'est débarrassé de ses blancs que si son format le demande. Chaque
        /// champ est passé en paramètre, sous le nom de son format précédé de @.
        /// </summary>
        public bool InsertionParFichierParFormat(string sql, StreamReader sr, List<Format> lformat)
        {
            int longueur = 0;
            foreach (Format format in lformat)
                longueur += format.Longueur;
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteTransaction transaction = cnx.BeginTransaction())
                using (SqliteCommand cmd = new SqliteCommand(sql, cnx, transaction))
                {
                    foreach (Format format in lformat)
                        cmd.Parameters.Add(new SqliteParameter("@" + format.Nom, format.Type));
                    string ligne;
                    while ((ligne = sr.ReadLine()) != null)
                    {
                        ligne = ligne.PadRight(longueur);
                        int debut = 0;
                        for (int i = 0; i < lformat.Count; i++)
                        {
                            string champ = ligne.Substring(debut, lformat[i].Longueur);
                            cmd.Parameters[i].Value = lformat[i].Trim ? champ.Trim() : champ;
                            debut += lformat[i].Longueur;
                        }
                        cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// Une liste de valeurs par ligne ; un NULL de la base y est null.
        /// </summary>
        public List<List<object>> Selection(string sql)
        {
            List<List<object>> lignes = new List<List<object>>();
            using (SqliteConnection cnx = Ouvrir())
            using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
            using (SqliteDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    List<object> ligne = new List<object>();
                    for (int i = 0; i < dr.FieldCount; i++)
                        ligne.Add(dr.IsDBNull(i) ? null : dr.GetValue(i));
                    lignes.Add(ligne);
                }
            }
            return lignes;
        }

        private bool Executer(string sql)
        {
            try
            {
                using (SqliteConnection cnx = Ouvrir())
                using (SqliteCommand cmd = new SqliteCommand(sql, cnx))
                {
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        private SqliteConnection Ouvrir()
        {
            SqliteConnection cnx = new SqliteConnection(_cnxstr);
            cnx.Open();
            return cnx;
        }
    }
}
