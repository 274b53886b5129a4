using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Contenant des <see cref="IEvenement"/>
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ObjectService, typeof(IEvenementContainer))]
    public class EvenementContainer : RefObjectContainerBase<string, string, IEvenement>, IEvenementContainer
    {
        /// <summary>
        /// Crée une nouvelle instance de <see cref="EvenementContainer"/>.
        /// </summary>
        /// <param name="refresher">Processus qui déclenchera le rafraichissement de ce conteneur</param>
        /// <param name="dataLoader">ChargeDeRef qui permet de recharger le contrôleur</param>
        public EvenementContainer(RefObjectContainerRefresher refresher, IEvenementDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Recherche la valeur pour la propriété associée à ce type d'objet dans l'application
        /// Si aucune valeur n'est trouvée ou qu'il y a plusieurs valeurs, retourne <c>null</c>
        /// </summary>
        /// <returns>valeur trouvée ou <c>null</c>Le cas échéant</returns>
        public IEvenement Get()
        {
            // Only active events count toward the single-event rule.
            var result = GetAllActive();
            // A null result, no active event or more than one active event all give null, so
            // callers cannot tell "none" from "ambiguous".
            if (result == null || result.Count != 1)
            {
                return null;
            }

            return result[0];
        }

        /// <summary>
        /// Récupère la liste des évènements dont l'usage est libre
        /// </summary>
        /// <returns>Liste des évènements dont l'usage est libre</returns>
        public IList<IEvenement> GetAllUsageLibre()
        {
            // Inactive events are excluded even when flagged for free use.
            return GetAllActive(e => e.UsageLibre);
        }
    }
}
