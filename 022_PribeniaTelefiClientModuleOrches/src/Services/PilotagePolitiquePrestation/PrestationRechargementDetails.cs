using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Choix d'un tarif sauvegardé à rétablir sur les états de prestation de la demande rechargée :
    /// un état enregistré doit être sélectionné avec les valeurs de son élément.
    /// </summary>
    public class PrestationRechargementDetails
    {
        private readonly Dictionary<IPrestationEtat, PrestationRechargementDetailsItem> Items = new Dictionary<IPrestationEtat, PrestationRechargementDetailsItem>();

        public void EnregistreRechargementDetailsItem(IPrestationEtat prestationEtat, PrestationRechargementDetailsItem item)
        {
            Items[prestationEtat] = item;
        }

        public bool DoitEtreSelectionne(IPrestationEtat prestationEtat)
        {
            return Items.ContainsKey(prestationEtat);
        }

        public PrestationRechargementDetailsItem GetRechargementDetailsItem(IPrestationEtat prestationEtat)
        {
            PrestationRechargementDetailsItem item;
            Items.TryGetValue(prestationEtat, out item);
            return item;
        }
    }

    /// <summary>
    /// Valeurs sauvegardées d'une prestation (couverture, franchise, garantie, niveau de prix).
    /// </summary>
    public class PrestationRechargementDetailsItem
    {
        public PrestationRechargementDetailsItem(ICouvertureMetadata couvertureSelectionnee, IFranchiseMetadata franchiseSelectionnee, IGarantieMetadata garantieSelectionnee, INiveauPrixMetadata niveauPrixSelectionne)
        {
            CouvertureSelectionnee = couvertureSelectionnee;
            FranchiseSelectionnee = franchiseSelectionnee;
            GarantieSelectionnee = garantieSelectionnee;
            NiveauPrixSelectionne = niveauPrixSelectionne;
        }

        public ICouvertureMetadata CouvertureSelectionnee { get; private set; }

        public IFranchiseMetadata FranchiseSelectionnee { get; private set; }

        public IGarantieMetadata GarantieSelectionnee { get; private set; }

        public INiveauPrixMetadata NiveauPrixSelectionne { get; private set; }
    }
}
