namespace Quatevia.PIVOINE {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.Message", typeof(Message).Assembly);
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
        ///   Recherche une chaîne localisée semblable à ATTENTION.
        /// </summary>
        internal static string AVERTISSEMENT {
            get {
                return ResourceManager.GetString("AVERTISSEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de l&apos;opération en cours  : {0}.
        /// </summary>
        internal static string CONF_OPERATION {
            get {
                return ResourceManager.GetString("CONF_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec du contrôle d&apos;existence du fichier ano associé {0}..
        /// </summary>
        internal static string CONTROL_FICHIER_ANO {
            get {
                return ResourceManager.GetString("CONTROL_FICHIER_ANO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur b
        ///s est survenue lors de la détermination du FINESS : {0}.
        /// </summary>
        internal static string DETERMINATION_FINESS_IMP {
            get {
                return ResourceManager.GetString("DETERMINATION_FINESS_IMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;emplacement du fichier epop n&apos;a pas été spécifié ..
        /// </summary>
        internal static string EMPLACEMENT_EPOP {
            get {
                return ResourceManager.GetString("EMPLACEMENT_EPOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement du Type d&apos;export &lt;{0}&gt; effectué avec succès.
        /// </summary>
        internal static string ENREGISTREMENT_EXPORT {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ENREGISTREMENT INCORRECT : le répertoire des instances du module QUATEVIA Analyse d&apos;activité n&apos;est pas défini..
        /// </summary>
        internal static string ENREGISTREMENT_INCORRECT_REP_INST {
            get {
                return ResourceManager.GetString("ENREGISTREMENT_INCORRECT_REP_INST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répertoire d&apos;importation par défaut de l&apos;ePOP n&apos;existe plus..
        /// </summary>
        internal static string EPOP_REP_NON_EXIST {
            get {
                return ResourceManager.GetString("EPOP_REP_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR.
        /// </summary>
        internal static string ERREUR {
            get {
                return ResourceManager.GetString("ERREUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export.
        /// </summary>
        internal static string EXPORT {
            get {
                return ResourceManager.GetString("EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export annulé..
        /// </summary>
        internal static string EXPORT_ANNULE {
            get {
                return ResourceManager.GetString("EXPORT_ANNULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;export des données au format CSV pour la période {0}-{1} s&apos;est déroullé avec succès.
        /// </summary>
        internal static string EXPORT_CSV_OK {
            get {
                return ResourceManager.GetString("EXPORT_CSV_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;exportation {0}..
        /// </summary>
        internal static string EXPORT_EPOP {
            get {
                return ResourceManager.GetString("EXPORT_EPOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export effectué avec succès pour le type &lt;{0}&gt; {1}.Exporté le {2}.
        /// </summary>
        internal static string EXPORT_OK {
            get {
                return ResourceManager.GetString("EXPORT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec lors de l&apos;importation des paramètres .
        /// </summary>
        internal static string EXPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètre(s) exporté(s) avec succès.
        /// </summary>
        internal static string EXPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("EXPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export impossible de la base POP pour la période {0} au {1}.
        ///Données existant déjà dans la base POP pour les fichiers {2} .
        /// </summary>
        internal static string EXPORT_POP_IMPOSSIBLE {
            get {
                return ResourceManager.GetString("EXPORT_POP_IMPOSSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;export des données dans la base POP s&apos;est déroullé avec succès..
        /// </summary>
        internal static string EXPORT_TERMINE {
            get {
                return ResourceManager.GetString("EXPORT_TERMINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier à exporter de l&apos;export de type {0} {1} n&apos;existe plus..
        /// </summary>
        internal static string FICHIER_EXPORT_NON_EXIST {
            get {
                return ResourceManager.GetString("FICHIER_EXPORT_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le numéro FINESS &apos;{0}&apos; d&apos;une structure ne peut pas dépasser 9 catactères connect!.
        /// </summary>
        internal static string FORMAT_FINESS_INCORRECT {
            get {
                return ResourceManager.GetString("FORMAT_FINESS_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;hospitalisation de numérotation {0}-{1}-{2} est non trouvé..
        /// </summary>
        internal static string HOSP_PMSI_NON_TROUVE {
            get {
                return ResourceManager.GetString("HOSP_PMSI_NON_TROUVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec lors de l&apos;importation des paramètres.
        /// </summary>
        internal static string IMPORT_PARAM_KO {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres importés avec succès.
        /// </summary>
        internal static string IMPORT_PARAM_OK {
            get {
                return ResourceManager.GetString("IMPORT_PARAM_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INFORMATION.
        /// </summary>
        internal static string INFO {
            get {
                return ResourceManager.GetString("INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre compte utilisateur n&apos;est pas autorisé à l&apos;exportation..
        /// </summary>
        internal static string NOT_AUTHORISATION {
            get {
                return ResourceManager.GetString("NOT_AUTHORISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètre enregistrée avec succès.
        /// </summary>
        internal static string PARAM_ENREGISTRER_OK {
            get {
                return ResourceManager.GetString("PARAM_ENREGISTRER_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres des répertoires enregistrés avec succès.
        /// </summary>
        internal static string PARAM_REP_OK {
            get {
                return ResourceManager.GetString("PARAM_REP_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors de l&apos;export.
        /// </summary>
        internal static string PROB_EXPORT {
            get {
                return ResourceManager.GetString("PROB_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème lors du traitement.
        /// </summary>
        internal static string PROB_TRAITEMENT {
            get {
                return ResourceManager.GetString("PROB_TRAITEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport Rapport_CTLA_{0}_{1} créé avec succès.
        /// </summary>
        internal static string RAPPORT_CTLA {
            get {
                return ResourceManager.GetString("RAPPORT_CTLA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport Rapport_CTLS_{0}_{1}.csv créé avec succès.
        /// </summary>
        internal static string RAPPORT_CTLS {
            get {
                return ResourceManager.GetString("RAPPORT_CTLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le rapport n&apos;a pas été généré pour l&apos;hospitalisation suivante {0}-{1}-{2}.
        /// </summary>
        internal static string RAPPORT_NON_GENERER {
            get {
                return ResourceManager.GetString("RAPPORT_NON_GENERER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous remplacer le fichier {0}-{1} déjà exporté le {2}?.
        /// </summary>
        internal static string REMPLACE_FICHIER_EXPORT {
            get {
                return ResourceManager.GetString("REMPLACE_FICHIER_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le répertoire d&apos;importation par défaut de l&apos;ePOP n&apos;existe plus : &apos;{0}&apos;..
        /// </summary>
        internal static string REP_DEFAUT_EPOP_NON_EXIST {
            get {
                return ResourceManager.GetString("REP_DEFAUT_EPOP_NON_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le traitement s&apos;est déroulé avec erreurs.
        /// </summary>
        internal static string TRAIT_ERRONE {
            get {
                return ResourceManager.GetString("TRAIT_ERRONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier non est correctement exporté au format CSV (données d&apos;export non trouvé).
        /// </summary>
        internal static string TRAIT_EXPORT_INVALIDE {
            get {
                return ResourceManager.GetString("TRAIT_EXPORT_INVALIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le traitement s&apos;est correctement déroulé.
        /// </summary>
        internal static string TRAITEMENT_OK {
            get {
                return ResourceManager.GetString("TRAITEMENT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin d&apos;accés des Rapports est incorrect. .
        /// </summary>
        internal static string VERSION_INCORRECT {
            get {
                return ResourceManager.GetString("VERSION_INCORRECT", resourceCulture);
            }
        }
    }
}
