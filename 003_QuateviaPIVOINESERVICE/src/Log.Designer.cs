namespace Quatevia.PIVOINE.SERVICE {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Log {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Log() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Log", typeof(Log).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CP_RPA_NB_ENTREE_IGNORE : {0}.
        /// </summary>
        internal static string CFMTRPA_NB_IGNORE {
            get {
                return ResourceManager.GetString("CFMTRPA_NB_IGNORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        internal static string CFMTRPS_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("CFMTRPS_CONSULT_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}{1}.
        /// </summary>
        internal static string CFMTRPS_ENTETE {
            get {
                return ResourceManager.GetString("CFMTRPS_ENTETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CP_RPS_NB_ENTREE_IGNORE  : {0}.
        /// </summary>
        internal static string CFMTRPS_NB_IGNORE {
            get {
                return ResourceManager.GetString("CFMTRPS_NB_IGNORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CP_RPS_NB_RAPPORT  : {0}.
        /// </summary>
        internal static string CFMTRPS_NB_RAPPORT {
            get {
                return ResourceManager.GetString("CFMTRPS_NB_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}&lt;br&gt;.
        /// </summary>
        internal static string CONSULT_ERREUR_FMT_RPA {
            get {
                return ResourceManager.GetString("CONSULT_ERREUR_FMT_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1}.
        /// </summary>
        internal static string CP_RPA_LOG {
            get {
                return ResourceManager.GetString("CP_RPA_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1}.
        /// </summary>
        internal static string CP_RPS_LOG {
            get {
                return ResourceManager.GetString("CP_RPS_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}&lt;br&gt;.
        /// </summary>
        internal static string CP_RPS_LOG_LSTNOSEJ_ERR {
            get {
                return ResourceManager.GetString("CP_RPS_LOG_LSTNOSEJ_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1} {2}&lt;br&gt;.
        /// </summary>
        internal static string CP_RPS_LOG_LSTNOSEJ_ERR_NOSEJ {
            get {
                return ResourceManager.GetString("CP_RPS_LOG_LSTNOSEJ_ERR_NOSEJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}&lt;br&gt;Erreurs ({1}) : &lt;br&gt;.
        /// </summary>
        internal static string CSCTLA_ERREUR {
            get {
                return ResourceManager.GetString("CSCTLA_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &amp;nbsp;&amp;nbsp;Ligne {0}: {1}&lt;br&gt;.
        /// </summary>
        internal static string CSCTLA_ERREUR_LIGNE {
            get {
                return ResourceManager.GetString("CSCTLA_ERREUR_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}&lt;br&gt;Erreurs ({1}) : &lt;br&gt;.
        /// </summary>
        internal static string CSCTLS_ERREUR {
            get {
                return ResourceManager.GetString("CSCTLS_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &amp;nbsp;&amp;nbsp;Ligne  {0}: {1}&lt;br&gt;.
        /// </summary>
        internal static string CSCTLS_ERREUR_LIGNE {
            get {
                return ResourceManager.GetString("CSCTLS_ERREUR_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &amp;nbsp;&amp;nbsp;FMATCHAMP&lt;br&gt;.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format inconnu.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur de la ligne différente de 53.
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_INCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de format &quot;{0}&quot; sur la ligne {1}..
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LIGNE {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1} : longueur d&apos;un enregistrement RPA incorrect (53 requis).
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LONGINCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne n°{0} : Longueur de ligne incorrecte : {1} (53 requis).
        /// </summary>
        internal static string EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE {
            get {
                return ResourceManager.GetString("EFMTRPA_ERREUR_FORMAT_LONGINCORRECT_LIGNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &amp;nbsp;&amp;nbsp;FMATCHAMP&lt;br&gt;.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format inconnu.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur de la ligne différente de 38.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_INCORRECT {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur de la ligne &lt; 38.
        /// </summary>
        internal static string EFMTRPS_ERREUR_FORMAT_LONG_INF {
            get {
                return ResourceManager.GetString("EFMTRPS_ERREUR_FORMAT_LONG_INF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de format &quot;{0}&quot; sur la ligne {1}..
        /// </summary>
        internal static string EFMTRPS_LIGNE_ERREUR_FORMAT {
            get {
                return ResourceManager.GetString("EFMTRPS_LIGNE_ERREUR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RA.
        /// </summary>
        internal static string ENTETE_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("ENTETE_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt;#FIN_RAPPORT.
        /// </summary>
        internal static string FIN_RAPPORT {
            get {
                return ResourceManager.GetString("FIN_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &apos;{0}&apos;: contient un caractère interdit.
        /// </summary>
        internal static string LOG_CARACTERE {
            get {
                return ResourceManager.GetString("LOG_CARACTERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1} : {2} : {3}.
        /// </summary>
        internal static string LOG_CONTROLE_FMT_RPA {
            get {
                return ResourceManager.GetString("LOG_CONTROLE_FMT_RPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreurs de données ambigües.
        /// </summary>
        internal static string LOG_DONNEES_AMBIGUES {
            get {
                return ResourceManager.GetString("LOG_DONNEES_AMBIGUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à le finess du controle ne correpond pas à celui du fichier.
        /// </summary>
        internal static string LOG_FINESS_INCOHERENT {
            get {
                return ResourceManager.GetString("LOG_FINESS_INCOHERENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exception, format inconnu.
        /// </summary>
        internal static string LOG_FORMAT_INCONNU {
            get {
                return ResourceManager.GetString("LOG_FORMAT_INCONNU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à erreur de longueur d&apos;enregistrement : obtenu {0}, attendu 38.
        /// </summary>
        internal static string LOG_LONGUEUR {
            get {
                return ResourceManager.GetString("LOG_LONGUEUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement N° {0} marqué SORTIE ne comporte pas de &apos;SEJOUR SAE&apos; ou une date de sortie hors période du traitement.
        /// </summary>
        internal static string LOG_RPA_HORS_PERIODE {
            get {
                return ResourceManager.GetString("LOG_RPA_HORS_PERIODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un enregistrement N° {0} ne comporte pas de date de sortie du PMSI ou une date de sortie du PMSI hors période du traitement.
        /// </summary>
        internal static string LOG_RPS_HORS_PERIODE {
            get {
                return ResourceManager.GetString("LOG_RPS_HORS_PERIODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Erreur : {0}.
        /// </summary>
        internal static string RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Nb Report d&apos;erreur : {0}.
        /// </summary>
        internal static string RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NB_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Nb Report d&apos;erreur KO: {0}.
        /// </summary>
        internal static string RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_NBKO_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1} : {2}.
        /// </summary>
        internal static string RCS_P1_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P1_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 2 Erreur : {0}.
        /// </summary>
        internal static string RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NB_LIGNE_IGNORE_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 2 : Nb Report d&apos;erreur : {0}.
        /// </summary>
        internal static string RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NB_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 2 : Nb Report d&apos;erreur KO: {0}.
        /// </summary>
        internal static string RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_NBKO_RAPPORT_CHAINE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} : {1} : {2}.
        /// </summary>
        internal static string RCS_P2_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P2_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {0} Anonymat hospitalisation différent alors que le numéro admission est identique.
        /// </summary>
        internal static string RCS_P3_ANOHOSP_NUMADM_PATIENTDIF {
            get {
                return ResourceManager.GetString("RCS_P3_ANOHOSP_NUMADM_PATIENTDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Aucune erreur.
        /// </summary>
        internal static string RCS_P3_AUCUNE_ERREUR {
            get {
                return ResourceManager.GetString("RCS_P3_AUCUNE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {0} Numéro de séjour identique et Admission différent..
        /// </summary>
        internal static string RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF {
            get {
                return ResourceManager.GetString("RCS_P3_HOSPPMSI_NUMSEJ_ADMDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {0} : Id. enregistrements {1} et {2}. Anonymat hospitalisation différent alors que le numéro admission est identique.
        /// </summary>
        internal static string RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNE_ANOHOSP_NUMADM_PATIENTDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {0} : Id. enregistrements {1} et {2}. Numéro de séjour identique et date d&apos;admission différentes..
        /// </summary>
        internal static string RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNE_RPS_MEME_NUMSEJ_DATEDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {1} : Id. enregistrements {2} et {3} : Numéro de séjour identique et Admission différent..
        /// </summary>
        internal static string RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF {
            get {
                return ResourceManager.GetString("RCS_P3_LIGNEHOSPPMSI_NUMSEJ_ADMDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 3 : {0} : {1} : {2}.
        /// </summary>
        internal static string RCS_P3_RAPPORT_CHAINAGE_SEJOUR {
            get {
                return ResourceManager.GetString("RCS_P3_RAPPORT_CHAINAGE_SEJOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 4 : Aucune erreur.
        /// </summary>
        internal static string RCS_P4_AUCUNE_ERREUR {
            get {
                return ResourceManager.GetString("RCS_P4_AUCUNE_ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 4 : {0} : {1} : {2} : numadm {3}.
        /// </summary>
        internal static string RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP {
            get {
                return ResourceManager.GetString("RCS_P4_LIGNE_NUMADM_NON_PRESENT_ANOHOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à V3RS : Phase 4 : Aucun Anonymat hospitalisation identique à numadm {3}.
        /// </summary>
        internal static string RCS_P4_NUMADM_NON_PRESENT_ANOHOSP {
            get {
                return ResourceManager.GetString("RCS_P4_NUMADM_NON_PRESENT_ANOHOSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        internal static string RPRPA_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("RPRPA_CONSULT_RAPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        internal static string RPRPS_CONSULT_RAPPORT {
            get {
                return ResourceManager.GetString("RPRPS_CONSULT_RAPPORT", resourceCulture);
            }
        }
    }
}
