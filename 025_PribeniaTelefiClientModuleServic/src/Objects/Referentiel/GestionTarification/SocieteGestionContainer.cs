using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Retourne les <see cref="ISocieteGestion">société de gestions</see>.
    /// </summary>
    [InversionOfControlComponent(ComponentType=typeof(ISocieteGestionContainer))]
    public class SocieteGestionContainer : RefObjectContainerBase<string, string, ISocieteGestion>, ISocieteGestionContainer
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="refresher">Rafraîchisseur du container.</param>
        /// <param name="dataLoader">Chargeur de données des objets du container.</param>
        public SocieteGestionContainer(RefObjectContainerRefresher refresher, ISocieteGestionDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }
        /// <summary>
        /// Société de gestion MIREREX
        /// </summary>
        public ISocieteGestion MIREREX
        {
            // Looks up by the fixed code "MIREREX"; if the loaded data has no such code, this gives
            // whatever the container's lookup returns for an unknown code.
            get { return Get("MIREREX"); }
        }
        /// <summary>
        /// Société de gestion PRS
        /// </summary>
        public ISocieteGestion PRS
        {
            get { return Get("PRS"); }
        }
        /// <summary>
        /// Société de gestion SEF
        /// </summary>
        public ISocieteGestion SEF
        {
            get { return Get("SEF"); }
        }        
        /// <summary>
        /// Société de gestion par défaut.
        /// </summary>
        public ISocieteGestion SocieteGestionParDefaut
        {
            // The default is always MIREREX, so it depends on that code being present in the loaded
            // data.
            get { return this.MIREREX; }
        }
        /// <summary>
        /// Société de gestion TEP
        /// </summary>
        public ISocieteGestion TEP
        {
            get { return Get("TEP"); }
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG MIREREX.
        /// </summary>
        /// <param name="societeGestion">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG MIREREX.</returns>
        public bool EstMIREREX(ISocieteGestion societeGestion)
        {
            // Compares through the equality helper so a null input, or a missing MIREREX entry, does
            // not count as a match.
            return this.IsEqualsAndNotNull(this.MIREREX, societeGestion);
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG MIREREX.
        /// </summary>
        /// <param name="societeGestionCode">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG MIREREX.</returns>
        public bool EstMIREREX(string societeGestionCode)
        {
            // The code is first resolved through the container, so an unknown code goes through
            // the same lookup and comparison as any other company.
            return this.EstMIREREX(Get(societeGestionCode));
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG PRS.
        /// </summary>
        /// <param name="societeGestion">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG PRS.</returns>
        public bool EstPRS(ISocieteGestion societeGestion)
        {
            // Same comparison as for MIREREX, against the company with code "PRS".
            return this.IsEqualsAndNotNull(this.PRS, societeGestion);
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG PRS.
        /// </summary>
        /// <param name="societeGestionCode">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG PRS.</returns>
        public bool EstPRS(string societeGestionCode)
        {
            // Resolves the code and then reuses the object overload, so both overloads give the
            // same answer.
            return this.EstPRS(Get(societeGestionCode));
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG SEF.
        /// </summary>
        /// <param name="societeGestion">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG SEF.</returns>
        public bool EstSEF(ISocieteGestion societeGestion)
        {
            // Same comparison as for MIREREX, against the company with code "SEF".
            return this.IsEqualsAndNotNull(this.SEF, societeGestion);
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG SEF.
        /// </summary>
        /// <param name="societeGestionCode">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG SEF.</returns>
        public bool EstSEF(string societeGestionCode)
        {
            // Resolves the code and then reuses the object overload for SEF.
            return this.EstSEF(Get(societeGestionCode));
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG TEP.
        /// </summary>
        /// <param name="societeGestion">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG TEP.</returns>
        public bool EstTEP(ISocieteGestion societeGestion)
        {
            // Same comparison as for MIREREX, against the company with code "TEP".
            return this.IsEqualsAndNotNull(this.TEP, societeGestion);
        }
        /// <summary>
        /// Renvoi une valeur indiquant si la société de gestion donnée est la SG TEP.
        /// </summary>
        /// <param name="societeGestionCode">Société de gestion TMT.</param>
        /// <returns>True si la société de gestion TMT donnée est SG TEP.</returns>
        public bool EstTEP(string societeGestionCode)
        {
            // Resolves the code and then reuses the object overload for TEP.
            return this.EstTEP(Get(societeGestionCode));
        }
    }
}
