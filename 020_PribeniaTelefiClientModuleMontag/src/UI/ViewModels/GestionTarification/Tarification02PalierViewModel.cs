/*
 * Presents one pricing tier (palier) of the current business file and relays user edits and
 * commands on that tier to the current business manager. The base class extracts the tier through
 * GetContextForExtraction and copies its values into a PalierModel using the pairs listed by
 * GetMapping. When a user edits one of four of those properties, NotifyPropertyChanged sends the
 * new value to the matching manager operation. DefinitPalier has to be called first, because
 * PalierIndex selects both which tier is read and which tier is changed by merging, splitting and
 * property edits.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.PerInstance)]
    public class Tarification02PalierViewModel
        : MontageDossierSubordinateViewModelBase<PalierModel, IPalier>
    {
        public Tarification02PalierViewModel(ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices)
            : base(telefiGlobalContext, referentielRepository, shellviewModel, montageDossierContext, converterServices)
        {
        }

        /// <summary>
        /// Position of the tier within Demande.Tarif.Paliers. It stays at 0 until DefinitPalier
        /// assigns it, so until then every extraction and command targets the first tier.
        /// </summary>
        protected int PalierIndex { get; set; }

        /// <summary>
        /// Uses Model.LevelIndex, which GetMapping fills from the tier's Index, rather than
        /// PalierIndex. The call is skipped entirely while no model has been extracted.
        /// </summary>
        public void DefinitCibleMontant()
        {
            if (Model != null)
            {
                ExecuteGestionnaireAffaireAction(
                    g =>
                        {
                            g.GestionMoteurFinancierDefinitMontantCible(Model.LevelIndex);
                        });
            }
        }

        /// <summary>
        /// Same pattern as DefinitCibleMontant: it needs an extracted model and passes the tier
        /// index taken from that model.
        /// </summary>
        public void GetValeurArgusFinPalier()
        {
            if (Model != null)
            {
                ExecuteGestionnaireAffaireAction(
                    g =>
                    {
                        g.GestionMoteurFinancierPalierGetValeurArgusFinPalier(Model.LevelIndex);
                    });
            }
        }

        public void DefinitPalier(IPalier item)
        {
            // A null item leaves PalierIndex at its previous value instead of resetting it.
            if (item == null)
            {
                return;
            }

            PalierIndex = item.Index;
        }

        /// <summary>
        /// Permet de fusionner le palier en cours.
        /// </summary>
        public void Fusionner()
        {
            // Unlike DefinitCibleMontant, there is no Model check here, so the operation runs on
            // whatever PalierIndex currently holds.
            ExecuteGestionnaireAffaireAction(
                g =>
                    {
                        g.GestionMoteurFinancierPalierFusionner(PalierIndex);
                    });
        }

        /// <summary>
        /// Permet de scinder le palier en cours.
        /// </summary>
        public void Scinder()
        {
            ExecuteGestionnaireAffaireAction(
                g =>
                    {
                        g.GestionMoteurFinancierPalierScinder(PalierIndex);
                    });
        }

        /// <summary>
        /// Returns the tier that the base class maps into the model. It reads from
        /// GestionnaireAffaireEnCours, not from the demande argument, and returns null when no
        /// manager is active or when IsIndexInRange rejects PalierIndex.
        /// </summary>
        protected override IPalier GetContextForExtraction(IDemande demande)
        {
            // The || short-circuits, so the Demande.Tarif.Paliers chain is only dereferenced once
            // a manager is known to be active.
            if (!AGestionnaireAffaireEnCours || !GestionnaireAffaireEnCours.Demande.Tarif.Paliers.IsIndexInRange(PalierIndex))
            {
                return null;
            }

            return GestionnaireAffaireEnCours.Demande.Tarif.Paliers[PalierIndex];
        }

        /// <summary>
        /// Each pair links a PalierModel property (left) to its IPalier source (right). LevelIndex
        /// is the only pair whose names differ, taking its value from Index.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return MapProperty(m => m.Duree, p => p.Duree);
            yield return MapProperty(m => m.EstDureeModifiable, p => p.EstDureeModifiable);
            yield return MapProperty(m => m.EstMontantModifiable, p => p.EstMontantModifiable);
            yield return MapProperty(m => m.Montant, p => p.Montant);
            yield return MapProperty(m => m.LevelIndex, p => p.Index);
            yield return MapProperty(m => m.PeutFusionner, p => p.PeutFusionner);
            yield return MapProperty(m => m.PeutScinder, p => p.PeutScinder);
            yield return MapProperty(m => m.PeutEtreCible, p => p.PeutEtreCible);
            yield return MapProperty(m => m.PeutAfficherVRIntermediaire, p => p.PeutAfficherVRIntermediaire);
            yield return MapProperty(m => m.EstAfficheeVRIntermediaire, p => p.EstAfficheeVRIntermediaire);
            yield return MapProperty(m => m.MontantVRIntermediaire, p => p.MontantVRIntermediaire);
        }

        /// <summary>
        /// Only Duree, Montant, EstAfficheeVRIntermediaire and MontantVRIntermediaire are sent back
        /// to the manager. Changes to every other mapped property are ignored here.
        /// </summary>
        protected override void NotifyPropertyChanged(
            PropertyMapping propertyMapping,
            IDemande demande,
            PalierModel model)
        {
            // Identifies the changed property by comparing the mapping with a lambda cast to
            // Expression<Func<PalierModel, object>>, the same expression shape that GetMapping
            // passes to MapProperty.
            if (propertyMapping == ((Expression<Func<PalierModel, object>>)(p => p.Duree)))
            {
                ExecuteGestionnaireAffaireAction(
                    g =>
                    {
                        // model.Duree is read inside the lambda, so the value passed is the one
                        // present when the action runs.
                        g.GestionMoteurFinancierPalierModifierDuree(PalierIndex, model.Duree);
                    });
            }
            else if (propertyMapping == ((Expression<Func<PalierModel, object>>)(p => p.Montant)))
            {
                ExecuteGestionnaireAffaireAction(
                    g =>
                    {
                        g.GestionMoteurFinancierPalierModifierMontant(PalierIndex, model.Montant);
                    });
            }
            else if (propertyMapping == ((Expression<Func<PalierModel, object>>)(p => p.EstAfficheeVRIntermediaire)))
            {
                ExecuteGestionnaireAffaireAction(
                    g =>
                        {
                            g.GestionMoteurFinancierPalierAfficherVRIntermediaire(PalierIndex, model.EstAfficheeVRIntermediaire);
                        });
            }
            else if (propertyMapping == ((Expression<Func<PalierModel, object>>)(p => p.MontantVRIntermediaire)))
            {
                ExecuteGestionnaireAffaireAction(
                        g =>
                        {
                            g.GestionMoteurFinancierPalierModifierMontantVRIntermediaire(PalierIndex, model.MontantVRIntermediaire);
                        });
            }
        }
    }
}
