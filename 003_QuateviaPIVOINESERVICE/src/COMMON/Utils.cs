namespace Quatevia.PIVOINE.COMMON
{
    using System;
    using System.Globalization;

    public static class Utils
    {
        /// <summary>
        /// Identifiant du séjour : l'année et le mois de la date d'entrée (AAMM), puis les deux
        /// derniers caractères du numéro.
        /// </summary>
        public static string calcidsej(string IPP, DateTime DateRef)
        {
            string numero = IPP.Trim().PadLeft(2, '0');
            return DateRef.ToString("yyMM", CultureInfo.InvariantCulture) + numero.Substring(numero.Length - 2);
        }
    }
}
