namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    ///   Container des canaux.
    /// </summary>
    [InversionOfControlComponentAttribute(ComponentLifeCycle.Singleton, ComponentServiceType.Interface, typeof(ICanalContainer))]
    public class CanalContainer : RefObjectContainerBase<string, string, ICanal>, ICanalContainer
    {
        #region Constructeur(s) / Destructeur

        /// <summary>
        ///   Constructeur.
        /// </summary>
        /// <param name="refresher">Rafraichisseur.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public CanalContainer(RefObjectContainerRefresher refresher, ICanalDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Méthode(s) Public(s)

        /// <summary>
        ///   Obtient le canal attachée à l'origine et la campagne en paramètre et actie à la date fournie.
        /// </summary>
        /// <param name="origine">Origine associée au canal à obtenir.</param>
        /// <param name="campagne">Campagne associée au canal à obtenir.</param>
        /// <param name="descriptifCampagne">Descriptif de Campagne du canal à obtenir.</param>
        /// <param name="date">Date sur laquelle le canal doir être actif.</param>
        /// <returns> Canal attachée à l'origine et la campagne en paramètre et activ à la date fournie / null sinon.</returns>
        public ICanal Get(IOrigine origine, ICampagne campagne, IDescriptifCampagne descriptifCampagne, DateTime date)
        {
            // A null origin, campaign or descriptor matches no channel, so the result is then
            // always null. The sort here uses case-sensitive ordinal order, unlike the other
            // lookups.
            var canaux = this.GetAllActive(c => c.EstPourOrigine(origine) && c.EstPourCampagne(campagne) && c.EstPourDescriptifCampagne(descriptifCampagne) && c.EstActifALaDate(date), (l, r) => string.Compare(l.Libelle, r.Libelle, StringComparison.Ordinal));
            // The result is null when no channel matches and also when several match. It is never
            // an arbitrary pick, so two overlapping channels for the same origin, campaign and
            // descriptor on that date both become unreachable.
            return canaux != null && canaux.Count == 1
                       ? canaux[0]
                       : null;
        }

        /// <summary>
        ///   Recupère la liste des canaux actifs d'un type donné.
        /// </summary>
        /// <param name="inclusInterne">Est-ce qu'on veut récupérer les canaux internes?</param>
        /// <param name="inclusWebIndirect">Est-ce qu'on veut récupérer les canaux web indirects?</param>
        /// <param name="inclusWebDirect">Est-ce qu'on veut récupérer les canaux web directs?</param>
        /// <param name="inclusDerogatoire">Est-ce qu'on veut récupérer les canaux derogatoires?</param>
        /// <param name="date">Date sur laquelle le canal doit être actif.</param>
        /// <returns> liste des canaux actifs d'un type donné.</returns>
        public IList<ICanal> GetAllActiveDeTypes(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, DateTime date)
        {
            // Passing all flags false yields an empty list. The flags combine with OR, so several
            // types can be requested at once. Results are sorted by label, ignoring case.
            return this.GetAllActive(c => ((inclusInterne && c.EstTypeInterne()) || (inclusWebIndirect && c.EstTypeWebIndirect()) || (inclusWebDirect && c.EstTypeWebDirect()) || (inclusDerogatoire && c.EstTypeDerogatoire())) && c.EstActifALaDate(date), (l, r) => string.Compare(l.Libelle, r.Libelle, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        ///   Recupère la liste des canaux actifs d'un type donné et d'une origine donnée.
        /// </summary>
        /// <param name="inclusInterne">Est-ce qu'on veut récupérer les canaux internes?</param>
        /// <param name="inclusWebIndirect">Est-ce qu'on veut récupérer les canaux web indirects?</param>
        /// <param name="inclusWebDirect">Est-ce qu'on veut récupérer les canaux web directs?</param>
        /// <param name="inclusDerogatoire">Est-ce qu'on veut récupérer les canaux derogatoires?</param>
        /// <param name="origine">Origines des campagnes attachées aux canaux.</param>
        /// <param name="date">Date sur laquelle le canal doit être actif.</param>
        /// <returns> liste des canaux actifs d'un type donné et d'une origine donnée.</returns>
        public IList<ICanal> GetAllActiveDeTypesEtOrigine(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, IOrigine origine, DateTime date)
        {
            // A null origin excludes every channel, so the result is empty.
            return this.GetAllActive(c => ((inclusInterne && c.EstTypeInterne()) || (inclusWebIndirect && c.EstTypeWebIndirect()) || (inclusDerogatoire && c.EstTypeDerogatoire()) || (inclusWebDirect && c.EstTypeWebDirect())) && c.EstPourOrigine(origine) && c.EstActifALaDate(date), (l, r) => string.Compare(l.Libelle, r.Libelle, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Recupère la liste des canaux actifs d'un type donné et d'une origine donnée.
        /// </summary>
        /// <param name="inclusInterne">Est-ce qu'on veut récupérer les canaux internes?</param>
        /// <param name="inclusWebIndirect">Est-ce qu'on veut récupérer les canaux web indirects?</param>
        /// <param name="inclusWebDirect">Est-ce qu'on veut récupérer les canaux web directs?</param>
        /// <param name="inclusDerogatoire">Est-ce qu'on veut récupérer les canaux derogatoires?</param>
        /// <param name="origine">Origines des campagnes attachées aux canaux.</param>
        /// <param name="campagne">Code de la campagne dont on veut les canaux.</param>
        /// <param name="date">Date sur laquelle le canal doit être actif</param>
        /// <returns>liste des canaux actifs d'un type donné et d'une origine donnée.</returns>
        public IList<ICanal> GetAllActiveDeTypesEtOrigineEtCampagne(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, IOrigine origine, ICampagne campagne, DateTime date)
        {
            // The origin and campaign are tested before the type flags. A null origin or campaign
            // gives an empty list.
            return this.GetAllActive(c => c.EstPourOrigine(origine) && c.EstPourCampagne(campagne) && ((inclusInterne && c.EstTypeInterne()) || (inclusWebIndirect && c.EstTypeWebIndirect()) || (inclusDerogatoire && c.EstTypeDerogatoire()) || (inclusWebDirect && c.EstTypeWebDirect())) && c.EstActifALaDate(date), (l, r) => string.Compare(l.Libelle, r.Libelle, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
