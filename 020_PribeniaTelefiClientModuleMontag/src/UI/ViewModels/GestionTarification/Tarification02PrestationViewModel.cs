/*
 * View model for one prestation row in the pricing screen. It finds the matching prestation state
 * in the current demande and copies that state onto a PrestationModel. This happens through the
 * property mapping in GetMapping and the list building in CompleteViewModel. User actions go to
 * the gestionnaire affaire through ExecuteGestionnaireAffaireAction: selecting the prestation,
 * toggling optional prestations, and picking a franchise, couverture, garantie, price level or age
 * bracket. DefinitPrestation should be called before extraction, because GetContextForExtraction
 * uses the stored PrestationEtat as its lookup key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.GestionTarification;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// Binds a PrestationModel to an IPrestationEtat. The container lifetime is InstancePerRequest,
    /// so each resolved instance gets its own ViewModelId.
    /// </summary>
    [InversionOfControlComponent( ComponentLifeCycle.InstancePerRequest, ComponentServiceType.SelfFirstInterface )]
    public class Tarification02PrestationViewModel : MontageDossierSubordinateViewModelBase<Models.GestionTarification.PrestationModel, Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat>
    {
        #region attributes

        #region private

        private bool _estOuvert = false;

        /// <summary>
        /// A new identifier per instance, used only to tell instances apart in the trace text built
        /// by GetViewModelDetailsForTrace.
        /// </summary>
        private readonly Guid ViewModelId = Guid.NewGuid();

        #endregion

        #endregion

        #region constructors

        public Tarification02PrestationViewModel( ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices ) :
            base( telefiGlobalContext, referentielRepository, shellviewModel, montageDossierContext, converterServices ) { }

        #endregion

        #region properties

        #region protected

        /// <summary>
        /// The key set by DefinitPrestation. GetContextForExtraction either returns it directly,
        /// for a package, or matches on its code and application type code.
        /// </summary>
        protected Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat PrestationEtat { get; set; }

        #endregion

        #region public

        public bool EstOuvert
        {
            get
            {
                return _estOuvert;
            }
            set
            {
                _estOuvert = value;
                // Raises the change so bound views can expand or collapse the row.
                NotifyOfPropertyChange( () => EstOuvert );
            }
        }

        public int Index { get; set; }

        /// <summary>
        /// False when offline, when there is no model, or when the model code is null or empty. In
        /// any of these cases there is no code for which to ask a product sheet URL.
        /// </summary>
        public bool PeutOuvrirFicheProduit
        {
            get
            {
                return EstEnModeConnecteAuServiceMetierTelefi
                    && Model != null
                    && !string.IsNullOrEmpty( Model.Code );
            }
        }

        public int Zindex { get; set; }

        #endregion

        #endregion

        #region methods

        #region public

        /// <summary>
        /// A null argument is ignored, so an earlier PrestationEtat stays in place rather than
        /// being cleared.
        /// </summary>
        public void DefinitPrestation( Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat prestationEtat )
        {
            if( prestationEtat == null )
            {
                return;
            }

            PrestationEtat = prestationEtat;
        }

        /// <summary>
        /// Only writes the code onto the model. NotifyPropertyChanged below maps a change of
        /// NiveauPrixCodeSelectionne to GestionPrestationNiveauPrixSelectionne.
        /// </summary>
        public void NiveauPrixVenteSelectionne( string niveauPrixCodeSelectionne )
        {
            Model.NiveauPrixCodeSelectionne = niveauPrixCodeSelectionne;
        }

        /// <summary>
        /// Preview gates the action on PeutOuvrirFicheProduit, and Dependencies re-evaluates it
        /// when that property changes. BlockInteraction keeps the UI blocked while the action runs.
        /// </summary>
        [Dependencies( nameof( PeutOuvrirFicheProduit ) )]
        [Preview( nameof( PeutOuvrirFicheProduit ) )]
        [AsyncAction( BlockInteraction = true )]
        public void OuvrirFicheProduit()
        {
            // The guard is checked again inside the method, so a direct call still does nothing
            // when the condition is false.
            if( !PeutOuvrirFicheProduit )
            {
                return;
            }

            var result = GestionnaireAffaireEnCours.GetUrlFicheProduitPrestationCommerciale( Model.Code );

            // On error the message is shown in the shell notification zone and no URL is opened.
            if( result.HasError )
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations( new List<string>() { result.MessageError } );
                return;
            }

            // Starts the returned URL with the system's default handler.
            System.Diagnostics.Process.Start( result.UrlFicheProduit );
        }

        /// <summary>
        /// The model argument is the optional prestation whose flag has already changed, and Model
        /// is the parent prestation. The parent's code and type are sent together with the option's
        /// code.
        /// </summary>
        public void PrestationOptionnellesModifierSelection( Models.GestionTarification.PrestationModel model )
        {
            if( model == null || Model == null )
            {
                return;
            }

            // The flag already holds the new state, so true means the option was just ticked.
            if (model.EstSelectionnee)
            {
                ExecuteGestionnaireAffaireAction(g => g.GestionPrestationPrestationOptionnelleSelectionne(Model.Code, Model.TypeApplicationPrestationCode, model.Code));
            }
            else
            {
                ExecuteGestionnaireAffaireAction(g => g.GestionPrestationPrestationOptionnelleDeselectionne(Model.Code, Model.TypeApplicationPrestationCode, model.Code));
            }
        }

        /// <summary>
        /// Unlike the optional case, EstSelectionnee here holds the current state, so the action is
        /// the opposite: a selected prestation is deselected and an unselected one is selected.
        /// </summary>
        public void PrestationSelection()
        {
            if( Model == null )
            {
                return;
            }

            if( Model.EstSelectionnee )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationPrestationDeselectionne( Model.Code, Model.TypeApplicationPrestationCode, Model.EstPackagePrestas));
            }
            else
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationPrestationSelectionne( Model.Code, Model.TypeApplicationPrestationCode, Model.EstPackagePrestas ) );
            }
        }

        #endregion

        #region protected

        /// <summary>
        /// Rebuilds every lookup list from the state as Code/Libelle pairs. Price levels are
        /// converted with the state's NiveauxPrix as context. Each call replaces the previous
        /// collections.
        /// </summary>
        protected override void CompleteViewModel( Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande, Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat prestation, Models.GestionTarification.PrestationModel model )
        {
            model.EstSelectionnee = prestation.EstSelectionnee;

            model.Couvertures = prestation.Couvertures.Valeurs.ToBindableCollection( c => new Pair<string, string>( c.Code, c.Libelle ) );
            model.NiveauxPrix = prestation.NiveauxPrix.Valeurs.ToBindableCollection( n => n.ToNiveauPrixModel( prestation.NiveauxPrix ) );            
            model.Franchises = prestation.Franchises.Valeurs.ToBindableCollection( f => new Pair<string, string>( f.Code, f.Libelle ) );

            model.Garanties = prestation.Garanties.Valeurs.ToBindableCollection( g => new Pair<string, string>( g.Code, g.Libelle ) );
            model.TranchesAge = prestation.TranchesAge.Valeurs.ToBindableCollection( t => new Pair<string, string>( t.Code, t.Libelle ) );

            // Only applicable options are kept. For example, with three options of which one is
            // applicable, APrestationOptionnelle is true and the collection holds one item.
            var prestationsOptionnelles = prestation.PrestationsOptionnellesEtats.Where( p => p.EstApplicable ).ToList();
            model.APrestationOptionnelle =  prestationsOptionnelles.Count > 0;
            model.PrestationsOptionnelles = prestationsOptionnelles.ToBindableCollection( p=> p.ToPrestationModel() );
            model.LibellePrestationsOptionnellesSelectionnees = prestation.GetLibellePrestationsOptionnellesSelectionnees();
            // All three conditions must hold: an insurance of persons, a co-contracting
            // application type, and a company as contractant. Then the fixed resource label
            // replaces the type's own label.
            if (prestation.Metadata.EstUneAssuranceDePersonne &&
                ReferentielRepository.TypesApplicationPrestation.EstCoContractant(prestation.Metadata.TypeApplicationPrestation) &&
                ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant))
            {
                model.TypeApplicationPrestationLibelle = TarificationPrestation02Resource.DirigeantNonCaution;
            }
            else
            {
                // The label stays null when the prestation has no application type.
                model.TypeApplicationPrestationLibelle = prestation.Metadata.TypeApplicationPrestation?.Libelle;
            }
            // The model's code may have changed during the update, so the product sheet guard is
            // re-announced.
            NotifyOfPropertyChange( () => PeutOuvrirFicheProduit );

        }

        /// <summary>
        /// Returns null when there is no gestionnaire affaire or no current prestation states, and
        /// the model is then left without a source.
        /// </summary>
        protected override Interfaces.Modules.OrchestrationTarification.Objects.IPrestationEtat GetContextForExtraction( Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande )
        {
            if( !AGestionnaireAffaireEnCours )
            {
                return null;
            }

            var prestationsEnCours = demande.MetaDonneesPolitiquePrestation.EtatEnCours;

            if( prestationsEnCours == null )
            {
                return null;
            }

            // A package is not looked up again: the state given to DefinitPrestation is returned
            // as is.
            if( PrestationEtat != null && PrestationEtat.EstUnPackage )
            {
                return PrestationEtat;
            }

            // Without a stored state, both codes become empty, so only a current state whose code
            // and type code are also empty can match.
            var prestationCode = PrestationEtat != null ? PrestationEtat.Metadata.Code : string.Empty;
            var typeApplicationPrestationCode = PrestationEtat != null ? PrestationEtat.Metadata.TypeApplicationPrestation?.Code : string.Empty;

            // The type code is compared with null propagation. A stored state with no application
            // type therefore matches only current states that also have none.
            return prestationsEnCours.Find(
                p => p.Metadata.Code == prestationCode
                    && p.Metadata.TypeApplicationPrestation?.Code == typeApplicationPrestationCode );
        }

        /// <summary>
        /// Each entry pairs a model property with the state expression that feeds it. Entries are
        /// produced lazily, in this order, on each enumeration.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty( m => m.Code, p => p.Metadata.Code );
            yield return MapProperty( m => m.TypeApplicationPrestationCode, p => p.Metadata.TypeApplicationPrestation.Code );
            yield return MapProperty( m => m.Libelle, p => p.Metadata.Libelle );
            yield return MapProperty( m => m.Commentaire, p => p.Metadata.Commentaire );

            yield return MapProperty( m => m.ACouverture, p => p.Couvertures.AValeurs );
            yield return MapProperty( m => m.AFranchise, p => p.Franchises.AValeurs );
            yield return MapProperty( m => m.AGarantie, p => p.Garanties.AValeurs );

            yield return MapProperty( m => m.ANiveauPrix, p => p.NiveauxPrix.AValeurs );
            yield return MapProperty( m => m.NiveauPrixPeutSelectionne, p => p.NiveauxPrix.PeutSelectionnerValeur );

            yield return MapProperty( m => m.ATrancheAge, p => p.TranchesAge.AValeurs );

            yield return MapProperty( m => m.EstUneAssuranceDePersonne, p => p.Metadata.EstUneAssuranceDePersonne );

            // The selected codes are read through ValeurSelectionnee of each value list, one per
            // lookup kind.
            yield return MapProperty( m => m.FranchiseCodeSelectionnee, p => p.Franchises.ValeurSelectionnee.Code );
            yield return MapProperty( m => m.CouvertureCodeSelectionnee, p => p.Couvertures.ValeurSelectionnee.Code );
            yield return MapProperty( m => m.GarantieCodeSelectionnee, p => p.Garanties.ValeurSelectionnee.Code );
            yield return MapProperty( m => m.NiveauPrixCodeSelectionne, p => p.NiveauxPrix.ValeurSelectionnee.Code );
            yield return MapProperty( m => m.TrancheAgeCodeSelectionnee, p => p.TranchesAge.ValeurSelectionnee.Code );
            yield return MapProperty( m => m.PeutModifierTrancheAgeSelectionnee, p => p.PeutModifierTrancheAgeSelectionnee );

            yield return MapProperty( m => m.EstObligatoire, p => p.EstSelectionneeParObligation );
            yield return MapProperty( m => m.MontantPrestationTTC, p => p.MontantPrestationTTC );
            yield return MapProperty( m => m.MontantPrestationHT, p => p.MontantPrestationHT );

            yield return MapProperty( m => m.EstPackagePrestas, p => p.EstUnPackage );

        }

        /// <summary>
        /// Compares the changed mapping with each selection property's lambda, and stops after the
        /// first match. Each match sends the model's code, its type code and the newly selected
        /// code to the matching gestionnaire action. Other mapped properties trigger nothing.
        /// </summary>
        protected override void NotifyPropertyChanged( PropertyMapping propertyMapping, Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande, Models.GestionTarification.PrestationModel model )
        {
            if( propertyMapping == ( (Expression<Func<Models.GestionTarification.PrestationModel, object>>)( p => p.TrancheAgeCodeSelectionnee ) ) )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationTrancheAgeADPSelectionne( model.Code, model.TypeApplicationPrestationCode, model.TrancheAgeCodeSelectionnee ) );
                return;
            }

            if( propertyMapping == ( (Expression<Func<Models.GestionTarification.PrestationModel, object>>)( p => p.FranchiseCodeSelectionnee ) ) )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationFranchiseSelectionne( model.Code, model.TypeApplicationPrestationCode, model.FranchiseCodeSelectionnee ) );
                return;
            }

            if( propertyMapping == ( (Expression<Func<Models.GestionTarification.PrestationModel, object>>)( p => p.CouvertureCodeSelectionnee ) ) )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationCouvertureSelectionne( model.Code, model.TypeApplicationPrestationCode, model.CouvertureCodeSelectionnee ) );
                return;
            }

            if( propertyMapping == ( Expression<Func<Models.GestionTarification.PrestationModel, object>>)( p => p.NiveauPrixCodeSelectionne ) )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationNiveauPrixSelectionne( model.Code, model.TypeApplicationPrestationCode, model.NiveauPrixCodeSelectionne ) );
                return;
            }

            if( propertyMapping == ( (Expression<Func<Models.GestionTarification.PrestationModel, object>>)( p => p.GarantieCodeSelectionnee ) ) )
            {
                ExecuteGestionnaireAffaireAction( g => g.GestionPrestationGarantieSelectionne( model.Code, model.TypeApplicationPrestationCode, model.GarantieCodeSelectionnee ) );
            }
        }

        /// <summary>
        /// Produces the trace text. For example, with no model it gives ['&lt;guid&gt;']. Otherwise
        /// it gives ['&lt;guid&gt;' / 'code' / 'libelle' / 'type'], with &lt;null&gt; in place of
        /// each missing value.
        /// </summary>
        protected override string GetViewModelDetailsForTrace()
        {
            if( Model == null )
            {
                return $"['{ViewModelId}']";
            }

            return $"['{ViewModelId}' / '{Model.Code ?? "<null>"}' / '{Model.Libelle ?? "<null>"}' / '{Model.TypeApplicationPrestationCode ?? "<null>"}']";
        }

        #endregion

        #endregion
    }
}
