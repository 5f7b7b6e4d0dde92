// Stand-in for the maker's field description (QUATEVIA.API.PP.BASE.Format), which can't be had:
// the name, length, type and trim flag of one fixed-width field, as GestionBase reads them.
using System.Data;

namespace QUATEVIA.API.PP.BASE
{
    public class Format
    {
        public string Nom { get; private set; }
        public int Longueur { get; private set; }
        public DbType Type { get; private set; }
        public bool Trim { get; private set; }

        public Format(string nom, int longueur, DbType type, bool trim)
        {
            Nom = nom;
            Longueur = longueur;
            Type = type;
            Trim = trim;
        }
    }
}
