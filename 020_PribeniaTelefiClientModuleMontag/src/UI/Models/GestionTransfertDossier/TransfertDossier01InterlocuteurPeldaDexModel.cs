/*
 * Describes one agent returned by an interlocutor search: e-mail, matricule, Nom, Prenom, phone,
 * agency code and name, plus an EstSelectionne flag. Values go through the base model's property
 * store, keyed by the static definitions at the end.
 * TransfertDossier01RechercheInterlocuteurPeldaDexModel keeps a collection of these and treats the
 * first item whose EstSelectionne is true as the selected agent.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class TransfertDossier01InterlocuteurPeldaDexModel : ModelAbstractBase
    { 
        public string EMail
        {
            get { return GetValue(EMailProperty); }
            set { SetValue(EMailProperty, value); }
        }

        public string Matricule
        {
            get { return GetValue(MatriculeProperty); }
            set { SetValue(MatriculeProperty, value); }
        }

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        public string Telephone
        {
            get { return GetValue(TelephoneProperty); }
            set { SetValue(TelephoneProperty, value); }
        }
        public string CodeAgence
        {
            get { return GetValue(CodeAgenceProperty); }
            set { SetValue(CodeAgenceProperty, value); }
        }
        public string NomAgence
        {
            get { return GetValue(NomAgenceProperty); }
            set { SetValue(NomAgenceProperty, value); }
        }

        /// <summary>
        /// Selection is kept on each item rather than as one index, so nothing here stops several
        /// items being flagged at once; GetAgentSelectionne on the search model then returns the
        /// first flagged one in collection order.
        /// </summary>
        public bool EstSelectionne
        {
            get { return GetValue(EstSelectionneProperty); }
            set { SetValue(EstSelectionneProperty, value); }
        }
  
        /// <summary>
        /// These static definitions are created once per type and are the keys GetValue and
        /// SetValue use on every instance; each lambda must name the same property whose accessors
        /// use that definition, or reads and writes would go to another entry.
        /// </summary>
        private static readonly IPropertyDefinition<string> EMailProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.EMail);
        private static readonly IPropertyDefinition<string> MatriculeProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.Matricule);
        private static readonly IPropertyDefinition<string> NomProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.Nom);
        private static readonly IPropertyDefinition<string> PrenomProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.Prenom);
        private static readonly IPropertyDefinition<string> TelephoneProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.Telephone);
        private static readonly IPropertyDefinition<string> CodeAgenceProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.CodeAgence);
        private static readonly IPropertyDefinition<string> NomAgenceProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, string>(x => x.NomAgence);
        private static readonly IPropertyDefinition<bool> EstSelectionneProperty = Property<TransfertDossier01InterlocuteurPeldaDexModel, bool>(x => x.EstSelectionne);
    }
}
