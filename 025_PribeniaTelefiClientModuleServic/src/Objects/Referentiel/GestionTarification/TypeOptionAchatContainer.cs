/*
 * Serves the two purchase option types, MONTANT and POURCENTAGE, as a singleton container fed by
 * ITypeOptionAchatDataLoader. The literal codes used by the Montant and Pourcentage properties
 * must match the codes that loader yields, or both lookups go astray. GetTypeOptionAchatSuivante
 * switches from one entry to the other.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicInterface, typeof(ITypeOptionAchatContainer))]
    public class TypeOptionAchatContainer : RefObjectContainerBase<String, String, ITypeOptionAchat>, ITypeOptionAchatContainer
    {
        public TypeOptionAchatContainer(RefObjectContainerRefresher refresher, ITypeOptionAchatDataLoader dataLoader) : base(refresher, dataLoader) { }

        #region Valeurs spécifiques

        public ITypeOptionAchat Montant { get { return Get("MONTANT"); } }
        public ITypeOptionAchat Pourcentage { get { return Get("POURCENTAGE"); } }

        #endregion

        #region Méthodes dérivées métier

        /// <summary>
        /// Any input for which EstMontant is false yields Montant, so Montant gives Pourcentage and
        /// Pourcentage gives Montant.
        /// </summary>
        public ITypeOptionAchat GetTypeOptionAchatSuivante(ITypeOptionAchat typeOptionAchat) { return (EstMontant(typeOptionAchat) ? Pourcentage : Montant); }

        public Boolean EstMontant(ITypeOptionAchat typeOptionAchat) { return IsEqualsAndNotNull(Montant, typeOptionAchat); }
        public Boolean EstPourcentage(ITypeOptionAchat typeOptionAchat) { return IsEqualsAndNotNull(Pourcentage, typeOptionAchat); }

        #endregion

    }
}
