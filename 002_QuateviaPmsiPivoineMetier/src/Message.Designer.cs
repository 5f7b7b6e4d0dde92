namespace Quatevia.Pmsi.Pivoine.Metier {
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
    public class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.Pmsi.Pivoine.Metier.Message", typeof(Message).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;assuré social absent ou incorrect.
        /// </summary>
        public static string CODE_RETOUR_11 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;assuré social non contrôlé.
        /// </summary>
        public static string CODE_RETOUR_12 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;assuré social provisoire.
        /// </summary>
        public static string CODE_RETOUR_13 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance absente ou incorrecte.
        /// </summary>
        public static string CODE_RETOUR_21 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance incohérente.
        /// </summary>
        public static string CODE_RETOUR_22 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sexe absent ou incorrect.
        /// </summary>
        public static string CODE_RETOUR_31 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sexe incohérent avec le numéro d&apos;assuré social.
        /// </summary>
        public static string CODE_RETOUR_32 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro administratif de séjour absent ou incorrect.
        /// </summary>
        public static string CODE_RETOUR_41 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Séjour de HOSP-PMSI absent d&apos;ANO-HOSP.
        /// </summary>
        public static string CODE_RETOUR_51 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Séjour d&apos;ANO-HOSP absent de HOSP-PMSI.
        /// </summary>
        public static string CODE_RETOUR_52 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro administratif de séjour en double.
        /// </summary>
        public static string CODE_RETOUR_53 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de référence absente ou incorrecte.
        /// </summary>
        public static string CODE_RETOUR_61 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle impossible, donnée manquante.
        /// </summary>
        public static string CODE_RETOUR_9 {
            get {
                return ResourceManager.GetString("CODE_RETOUR_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle du numéro d&apos;assuré social.
        /// </summary>
        public static string LIB_TYPE1 {
            get {
                return ResourceManager.GetString("LIB_TYPE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de la date de naissance.
        /// </summary>
        public static string LIB_TYPE2 {
            get {
                return ResourceManager.GetString("LIB_TYPE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle du sexe.
        /// </summary>
        public static string LIB_TYPE3 {
            get {
                return ResourceManager.GetString("LIB_TYPE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle du numéro administratif de séjour.
        /// </summary>
        public static string LIB_TYPE4 {
            get {
                return ResourceManager.GetString("LIB_TYPE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de la fusion ANO-HOSP et HOSP-PMSI.
        /// </summary>
        public static string LIB_TYPE5 {
            get {
                return ResourceManager.GetString("LIB_TYPE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de la date de référence.
        /// </summary>
        public static string LIB_TYPE6 {
            get {
                return ResourceManager.GetString("LIB_TYPE6", resourceCulture);
            }
        }
    }
}
