/*
 * Carries the three string values that a change of portfolio management takes: a manager code, a
 * service code and a user login. Each is stored in the ModelAbstractBase store through its own
 * static definition and read back with GetValue/SetValue.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class PorteFeuilleModifierGestionModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> GestionnaireCodeProperty = Property<PorteFeuilleModifierGestionModel, string>(x => x.GestionnaireCode);
        private static readonly IPropertyDefinition<string> UtilisateurLoginProperty = Property<PorteFeuilleModifierGestionModel, string>(x => x.UtilisateurLogin);
        private static readonly IPropertyDefinition<string> ServiceCodeProperty = Property<PorteFeuilleModifierGestionModel, string>(x => x.ServiceCode);
        
        /// <summary>
        /// Setters store the string as given, null included. Nothing here checks that the codes and
        /// the login belong together.
        /// </summary>
        public string GestionnaireCode { get { return GetValue<string>(GestionnaireCodeProperty); } set { SetValue(GestionnaireCodeProperty, value); } }
        public string ServiceCode { get { return GetValue<string>(ServiceCodeProperty); } set { SetValue(ServiceCodeProperty, value); } }
        public string UtilisateurLogin { get { return GetValue<string>(UtilisateurLoginProperty); } set { SetValue(UtilisateurLoginProperty, value); } }
    }
}
