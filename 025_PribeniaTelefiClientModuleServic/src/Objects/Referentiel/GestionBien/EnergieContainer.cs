namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

    /// <summary>Conteneur Energie des Objets referentiels</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(IEnergieContainer))]
    public class EnergieContainer : RefObjectContainerBase<string, string, IEnergie>, IEnergieContainer
    {
        /// <summary>Constructeur par defaut</summary>
        /// <exception cref="T:System.ArgumentNullException">Un des parametres est null</exception>
        /// <param name="refresher">Le conteneur du  refresheur tiers hors AppMetier</param>
        /// <param name="dataLoader">Le chargeur de donnée du Referentiel</param>
        public EnergieContainer(RefObjectContainerRefresher refresher, IEnergieDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }
        
        /// <summary>
        /// Resolves the entry through the container lookup on each read, so it reflects whatever
        /// the last load or refresh put in the container; what comes back when the code is absent
        /// depends on the base Get.
        /// </summary>
        public IEnergie FiltreEnergieIndifferent
        {
            // The code comes from ReferentielCodes.Default rather than a literal, so the list and
            // the checks follow that shared code table.
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_Indifferent); }
        }

        /// <summary>
        /// Every accessor in this container goes through Get with a code from
        /// ReferentielCodes.Default; the Est* helpers compare against these properties, so changing
        /// a code here changes both the property and its test.
        /// </summary>
        public IEnergie AutreEnergie
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_AutreEnergie); }
        }

        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie Electrique
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_Electrique); }
        }

        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie Essence
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_Essence); }
        }

        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie Flexfuel
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_Flexfuel); }
        }

        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie GazGPL
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_GazGPL); }
        }
        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie Gazole
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_Gazole); }
        }
        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie HybrideDiesel
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_HybrideDiesel); }
        }
        /// <summary>
        /// Resolved on each read like the other accessors.
        /// </summary>
        public IEnergie HybrideEssence
        {
            get { return this.Get(ReferentielCodes.Default.GestionBien_Energie_HybrideEssence); }
        }

        /// <summary>
        ///     Test si l'energie est autre energie
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie est autre energie, false sinon</returns>
        public bool EstAutreEnergie(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.AutreEnergie, energie);
        }

        /// <summary>
        ///     Test si l'energie est autre energie
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie est autre energie, false sinon</returns>
        public bool EstAutreEnergie(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstAutreEnergie(this.Get(energieCode));
        }

        /// <summary>
        ///     Test si l'energie est Electrique
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Electrique, false sinon</returns>
        public bool EstElectrique(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.Electrique, energie);
        }

        /// <summary>
        ///     Test si l'energie est Electrique
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est Electrique, false sinon</returns>
        public bool EstElectrique(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstElectrique(this.Get(energieCode));
        }


        /// <summary>
        ///     Test si l'energie est Essence
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Essence, false sinon</returns>
        public bool EstEssence(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.Essence, energie);
        }

        /// <summary>
        ///     Test si l'energie est Essence
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est Essence, false sinon</returns>
        public bool EstEssence(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstEssence(this.Get(energieCode));
        }

        /// <summary>
        ///     Test si l'energie est Flexfuel
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Flexfuel, false sinon</returns>
        public bool EstFlexfuel(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.Flexfuel, energie);
        }

        /// <summary>
        ///     Test si l'energie est Flexfuel
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est Flexfuel, false sinon</returns>
        public bool EstFlexfuel(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstFlexfuel(this.Get(energieCode));
        }

        /// <summary>
        ///     Test si l'energie est Gaz GPL
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Gaz GPL, false sinon</returns>
        public bool EstGazGPL(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.GazGPL, energie);
        }

        /// <summary>
        ///     Test si l'energie est  Gaz GPL
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est  Gaz GPL, false sinon</returns>
        public bool EstGazGPL(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstGazGPL(this.Get(energieCode));
        }

        /// <summary>
        ///     Test si l'energie est Gaz Gazole
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Gaz Gazole, false sinon</returns>
        public bool EstGazole(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.Gazole, energie);
        }

        /// <summary>
        ///     Test si l'energie est  Gaz Gazole
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est  Gaz Gazole, false sinon</returns>
        public bool EstGazole(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstGazole(this.Get(energieCode));
        }


        /// <summary>
        ///     Test si l'energie est Gaz HybrideDiesel
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Gaz HybrideDiesel, false sinon</returns>
        public bool EstHybrideDiesel(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.HybrideDiesel, energie);
        }

        /// <summary>
        ///     Test si l'energie est  Gaz HybrideDiesel
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est  Gaz HybrideDiesel, false sinon</returns>
        public bool EstHybrideDiesel(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstHybrideDiesel(this.Get(energieCode));
        }

        /// <summary>
        ///     Test si l'energie est Gaz HybrideEssence
        /// </summary>
        /// <param name="energie">energie à verifier</param>
        /// <returns> true si energie   est Gaz HybrideEssence, false sinon</returns>
        public bool EstHybrideEssence(IEnergie energie)
        {
            // On teste par rapport a l'objet restoqué: AutreEnergie implique que le referentiel est chargé
            return this.IsEqualsAndNotNull(this.HybrideEssence, energie);
        }

        /// <summary>
        ///     Test si l'energie est  Gaz HybrideEssence
        /// </summary>
        /// <param name="energieCode">energie Code à verifier</param>
        /// <returns> true si energie  est  Gaz HybrideEssence, false sinon</returns>
        public bool EstHybrideEssence(string energieCode)
        {
            // On replace ces fonctions dans le composant
            return this.EstHybrideEssence(this.Get(energieCode));
        }
    }
}
