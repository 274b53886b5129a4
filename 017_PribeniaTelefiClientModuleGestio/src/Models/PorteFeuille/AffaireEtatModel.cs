/*
 * Carries a few state flags and one text status for a single affaire, each stored through a
 * Caliburn ModelFramework property definition. Every public property is paired with a static
 * IPropertyDefinition built from a lambda that names that property. The getter and setter only
 * delegate to the inherited GetValue and SetValue, so the definitions are shared by all instances
 * while the values belong to each instance.
 */
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class AffaireEtatModel : Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ModelAbstractBase
    {
        /// <summary>
        /// No default factory is passed to Property here, unlike PeutEtreSelectionnee in
        /// AgenceModel, so the starting value is whatever the framework uses when none is given.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DematerialiseeClientEspaceOuvertProperty =
            Property<AffaireEtatModel, bool>(
                x => x.DematerialiseeClientEspaceOuvert);

        public bool DematerialiseeClientEspaceOuvert
        {
            get { return GetValue(DematerialiseeClientEspaceOuvertProperty); }
            set { SetValue(DematerialiseeClientEspaceOuvertProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> EstDematerialiseeProperty =
            Property<AffaireEtatModel, bool>(
                x => x.EstDematerialisee);

        public bool EstDematerialisee
        {
            get { return GetValue(EstDematerialiseeProperty); }
            set { SetValue(EstDematerialiseeProperty, value); }
        }

        private static readonly IPropertyDefinition<bool> EstSigneeElectroniquementProperty =
            Property<AffaireEtatModel, bool>(
                x => x.EstSigneeElectroniquement);

        public bool EstSigneeElectroniquement
        {
            get { return GetValue(EstSigneeElectroniquementProperty); }
            set { SetValue(EstSigneeElectroniquementProperty, value); }
        }

        /// <summary>
        /// This is a plain string, and the model applies no validation or allowed-value check to
        /// it.
        /// </summary>
        private static readonly IPropertyDefinition<string> EtatPiecesDeposeesProperty =
           Property<AffaireEtatModel, string>(
               x => x.EtatPiecesDeposees);

        public string EtatPiecesDeposees
        {
            get { return GetValue(EtatPiecesDeposeesProperty); }
            set { SetValue(EtatPiecesDeposeesProperty, value); }
        }
        
        private static readonly IPropertyDefinition<bool> AfficherDemandePassageSansSuiteProperty =
            Property<AffaireEtatModel, bool>(
                x => x.AfficherDemandePassageSansSuite);

        public bool AfficherDemandePassageSansSuite
        {
            get { return GetValue(AfficherDemandePassageSansSuiteProperty); }
            set { SetValue(AfficherDemandePassageSansSuiteProperty, value); }
        }

        /// <summary>
        /// There is nothing to initialize, because all state is reached through the property
        /// definitions.
        /// </summary>
        public AffaireEtatModel()
        {

        }
    }
}
