namespace Pribenia.Tortetec.Financier {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pribenia.Tortetec.Financier.Resources", typeof(Resources).Assembly);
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
        
        internal static string FinancierException {
            get {
                return ResourceManager.GetString("FinancierException", resourceCulture);
            }
        }
        
        internal static string FinancierNonImplementeException {
            get {
                return ResourceManager.GetString("FinancierNonImplementeException", resourceCulture);
            }
        }
        
        internal static string TAR_102 {
            get {
                return ResourceManager.GetString("TAR_102", resourceCulture);
            }
        }
        
        internal static string TAR_105 {
            get {
                return ResourceManager.GetString("TAR_105", resourceCulture);
            }
        }
        
        internal static string TAR_116 {
            get {
                return ResourceManager.GetString("TAR_116", resourceCulture);
            }
        }
        
        internal static string TAR_117 {
            get {
                return ResourceManager.GetString("TAR_117", resourceCulture);
            }
        }
        
        internal static string TAR_118 {
            get {
                return ResourceManager.GetString("TAR_118", resourceCulture);
            }
        }
        
        internal static string TAR_119 {
            get {
                return ResourceManager.GetString("TAR_119", resourceCulture);
            }
        }
        
        internal static string TAR_120 {
            get {
                return ResourceManager.GetString("TAR_120", resourceCulture);
            }
        }
        
        internal static string TAR_145 {
            get {
                return ResourceManager.GetString("TAR_145", resourceCulture);
            }
        }
        
        internal static string TAR_146 {
            get {
                return ResourceManager.GetString("TAR_146", resourceCulture);
            }
        }
        
        internal static string TAR_147 {
            get {
                return ResourceManager.GetString("TAR_147", resourceCulture);
            }
        }
        
        internal static string TAR_148 {
            get {
                return ResourceManager.GetString("TAR_148", resourceCulture);
            }
        }
        
        internal static string TAR_165 {
            get {
                return ResourceManager.GetString("TAR_165", resourceCulture);
            }
        }
        
        internal static string TAR_166 {
            get {
                return ResourceManager.GetString("TAR_166", resourceCulture);
            }
        }
        
        internal static string TAR_170 {
            get {
                return ResourceManager.GetString("TAR_170", resourceCulture);
            }
        }
        
        internal static string TAR_171 {
            get {
                return ResourceManager.GetString("TAR_171", resourceCulture);
            }
        }
        
        internal static string TAR_172 {
            get {
                return ResourceManager.GetString("TAR_172", resourceCulture);
            }
        }
        
        internal static string TAR_173 {
            get {
                return ResourceManager.GetString("TAR_173", resourceCulture);
            }
        }
        
        internal static string TAR_200 {
            get {
                return ResourceManager.GetString("TAR_200", resourceCulture);
            }
        }
        
        internal static string TAR_201 {
            get {
                return ResourceManager.GetString("TAR_201", resourceCulture);
            }
        }
        
        internal static string TAR_202 {
            get {
                return ResourceManager.GetString("TAR_202", resourceCulture);
            }
        }
        
        internal static string TAR_203 {
            get {
                return ResourceManager.GetString("TAR_203", resourceCulture);
            }
        }
        
        internal static string TAR_204 {
            get {
                return ResourceManager.GetString("TAR_204", resourceCulture);
            }
        }
        
        internal static string TAR_205 {
            get {
                return ResourceManager.GetString("TAR_205", resourceCulture);
            }
        }
        
        internal static string TAR_206 {
            get {
                return ResourceManager.GetString("TAR_206", resourceCulture);
            }
        }
        
        internal static string TAR_207 {
            get {
                return ResourceManager.GetString("TAR_207", resourceCulture);
            }
        }
        
        internal static string TAR_208 {
            get {
                return ResourceManager.GetString("TAR_208", resourceCulture);
            }
        }
        
        internal static string TAR_209 {
            get {
                return ResourceManager.GetString("TAR_209", resourceCulture);
            }
        }
        
        internal static string TAR_210 {
            get {
                return ResourceManager.GetString("TAR_210", resourceCulture);
            }
        }
        
        internal static string TAR_27 {
            get {
                return ResourceManager.GetString("TAR_27", resourceCulture);
            }
        }
        
        internal static string TAR_53 {
            get {
                return ResourceManager.GetString("TAR_53", resourceCulture);
            }
        }
        
        internal static string TAR_54 {
            get {
                return ResourceManager.GetString("TAR_54", resourceCulture);
            }
        }
        
        internal static string TAR_72 {
            get {
                return ResourceManager.GetString("TAR_72", resourceCulture);
            }
        }
        
        internal static string TAR_73 {
            get {
                return ResourceManager.GetString("TAR_73", resourceCulture);
            }
        }
        
        internal static string TAR_74 {
            get {
                return ResourceManager.GetString("TAR_74", resourceCulture);
            }
        }
        
        internal static string TAR_75 {
            get {
                return ResourceManager.GetString("TAR_75", resourceCulture);
            }
        }
        
        internal static string TAR_76 {
            get {
                return ResourceManager.GetString("TAR_76", resourceCulture);
            }
        }
        
        internal static string TAR_77 {
            get {
                return ResourceManager.GetString("TAR_77", resourceCulture);
            }
        }
        
        internal static string TAR_78 {
            get {
                return ResourceManager.GetString("TAR_78", resourceCulture);
            }
        }
        
        internal static string TAR_79 {
            get {
                return ResourceManager.GetString("TAR_79", resourceCulture);
            }
        }
        
        internal static string TAR_80 {
            get {
                return ResourceManager.GetString("TAR_80", resourceCulture);
            }
        }
        
        internal static string TAR_81 {
            get {
                return ResourceManager.GetString("TAR_81", resourceCulture);
            }
        }
        
        internal static string TAR_82 {
            get {
                return ResourceManager.GetString("TAR_82", resourceCulture);
            }
        }
        
        internal static string TAR_83 {
            get {
                return ResourceManager.GetString("TAR_83", resourceCulture);
            }
        }
        
        internal static string TAR_84 {
            get {
                return ResourceManager.GetString("TAR_84", resourceCulture);
            }
        }
        
        internal static string TAR_85 {
            get {
                return ResourceManager.GetString("TAR_85", resourceCulture);
            }
        }
        
        internal static string TAR_87 {
            get {
                return ResourceManager.GetString("TAR_87", resourceCulture);
            }
        }
        
        internal static string TAR_88 {
            get {
                return ResourceManager.GetString("TAR_88", resourceCulture);
            }
        }
        
        internal static string TAR_89 {
            get {
                return ResourceManager.GetString("TAR_89", resourceCulture);
            }
        }
        
        internal static string TAR_90 {
            get {
                return ResourceManager.GetString("TAR_90", resourceCulture);
            }
        }
        
        internal static string TAR_91 {
            get {
                return ResourceManager.GetString("TAR_91", resourceCulture);
            }
        }
        
        internal static string TAR_95 {
            get {
                return ResourceManager.GetString("TAR_95", resourceCulture);
            }
        }
        
        internal static string TAR_RM_14 {
            get {
                return ResourceManager.GetString("TAR_RM_14", resourceCulture);
            }
        }
        
        internal static string TAR_RM_31 {
            get {
                return ResourceManager.GetString("TAR_RM_31", resourceCulture);
            }
        }
        
        internal static string TAR_RM_40 {
            get {
                return ResourceManager.GetString("TAR_RM_40", resourceCulture);
            }
        }
        
        internal static string TAR_RM_443 {
            get {
                return ResourceManager.GetString("TAR_RM_443", resourceCulture);
            }
        }
        
        internal static string TAR_RM_449 {
            get {
                return ResourceManager.GetString("TAR_RM_449", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_01 {
            get {
                return ResourceManager.GetString("TAR_RM_70_01", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_02 {
            get {
                return ResourceManager.GetString("TAR_RM_70_02", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_05 {
            get {
                return ResourceManager.GetString("TAR_RM_70_05", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_06 {
            get {
                return ResourceManager.GetString("TAR_RM_70_06", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_07 {
            get {
                return ResourceManager.GetString("TAR_RM_70_07", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_08 {
            get {
                return ResourceManager.GetString("TAR_RM_70_08", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_09 {
            get {
                return ResourceManager.GetString("TAR_RM_70_09", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_10 {
            get {
                return ResourceManager.GetString("TAR_RM_70_10", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_11 {
            get {
                return ResourceManager.GetString("TAR_RM_70_11", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_12 {
            get {
                return ResourceManager.GetString("TAR_RM_70_12", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_13 {
            get {
                return ResourceManager.GetString("TAR_RM_70_13", resourceCulture);
            }
        }
        
        internal static string TAR_RM_70_14 {
            get {
                return ResourceManager.GetString("TAR_RM_70_14", resourceCulture);
            }
        }
        
        internal static string TAR_RM_75 {
            get {
                return ResourceManager.GetString("TAR_RM_75", resourceCulture);
            }
        }
        
        internal static string TAR_RM_76 {
            get {
                return ResourceManager.GetString("TAR_RM_76", resourceCulture);
            }
        }
        
        internal static string TAR_RM_77 {
            get {
                return ResourceManager.GetString("TAR_RM_77", resourceCulture);
            }
        }
        
        internal static string TAR_RM_93 {
            get {
                return ResourceManager.GetString("TAR_RM_93", resourceCulture);
            }
        }
        
        internal static string TAR_RM_95 {
            get {
                return ResourceManager.GetString("TAR_RM_95", resourceCulture);
            }
        }
    }
}
