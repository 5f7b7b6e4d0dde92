namespace Quatevia.Pmsi.Pivoine.Metier.Utilite
{
    /// <summary>
    /// Répertoires du traitement, tous tirés du répertoire de travail. Chacun se termine par un
    /// séparateur, sauf Sauvegarde, que ses appelants font suivre de "\\".
    /// </summary>
    public static class Rep
    {
        /// <summary>
        /// Répertoire de travail, terminé par un séparateur.
        /// </summary>
        public static string Travail;

        public static string Wks { get { return Travail + "Wks\\"; } }
        public static string WksSauvIn { get { return Wks + "SauvIn\\"; } }
        public static string WksSauvOut { get { return Wks + "SauvOut\\"; } }
        public static string Sauvegarde { get { return Travail + "Sauvegarde"; } }
    }
}
