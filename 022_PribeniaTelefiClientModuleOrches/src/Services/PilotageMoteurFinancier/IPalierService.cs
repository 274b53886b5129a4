/*
 * Declares operations on the paliers of a demande, each addressed by an index: modify a value,
 * merge, split, change the duration or an amount, set targets, and get the argus value at the end
 * of a palier. Every bool method takes the same PropertyChangerResult and an onTarificationChanged
 * callback that receives a PropertyChangerResult. The last method instead takes the metadata
 * manipulator, two palier indices and two loyer amounts.
 */
using System;

using Pribenia.Tortetec.Financier;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    public interface IPalierService
    {
        /// <summary>
        /// value is typed object, so its expected type depends on donneePalierSource and the
        /// signature does not check it; source and destination may name different EDonneePalier
        /// values.
        /// </summary>
        bool PalierModifier(IDemande demande, int palierIndexSource, EDonneePalier donneePalierSource, object value, EDonneePalier donneePalierDestination, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        bool PalierFusionner(IDemande demande, int palierIndex, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        bool PalierGetValeurArgusFinPalier(IDemande demande, int palierIndex, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        bool PalierModifierDuree(IDemande demande, int palierIndex, int duree, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        bool PalierModifierMontant(IDemande demande, int palierIndex, double montant, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        /// <summary>
        /// Takes a plain double, so a montant cannot be null here, unlike the nullable amounts in
        /// other services.
        /// </summary>
        bool PalierModifierMontantVRIntermediaire(IDemande demande, int palierIndex, double montant, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        bool PalierScinder(IDemande demande, int palierIndex, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        /// <summary>
        /// The two flags are independent, so a caller can mark the duration, the amount, both or
        /// neither as the target.
        /// </summary>
        bool PalierDefinitCible(IDemande demande, int palierIndex, bool estCibleDuree, bool estCibleMontant, PropertyChangerResult result, Action<PropertyChangerResult> onTarificationChanged);

        /// <summary>
        /// Unlike the methods above, it takes separate source and target palier indices for the
        /// moteur financier, plus loyerSynchrone and mtPremierLoyer. It returns void, so no task
        /// comes back to await.
        /// </summary>
        void ModifiePalierPourTarifAvecMontantAReintegrerPourVrAsync(IDemande demande, IMetaDonneesMoteurFinancierManipulateur metaDonneesManipulateur, PropertyChangerResult result, double loyerSynchrone, double mtPremierLoyer, int palierIndexSourcePourMoteurFinancier, int palierIndexCiblePourMoteurFinancier, EDonneePalier donneePalierSource, EDonneePalier donneePalierDestination, object value);
    }
}
