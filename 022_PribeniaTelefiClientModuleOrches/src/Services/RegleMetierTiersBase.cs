using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    ///     Implementation de base d'une regle metier qui verifie un tiers
    /// </summary>
    public abstract class RegleMetierTiersBase : IRegleMetier
    {
        /// <summary>
        ///     Referentiel cache
        /// </summary>
        protected readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        ///     Type d'erreur est un avertissement
        /// </summary>
        protected readonly bool EstAvertissement;

        /// <summary>
        ///     Logger
        /// </summary>
        protected readonly ILog Logger;

        /// <summary>
        ///     Cle du referentiel pour caution
        /// </summary>
        protected abstract Func<IReferentielRepository, IErreur> ErreurCaution { get; }

        /// <summary>
        ///     Cle du referentiel pour co-contractant
        /// </summary>
        protected abstract Func<IReferentielRepository, IErreur> ErreurCoContractant { get; }

        /// <summary>
        ///     Cle du referentiel pour contractant
        /// </summary>
        protected abstract Func<IReferentielRepository, IErreur> ErreurContractant { get; }

        /// <summary>
        ///     Implementation de la verification de validité des données
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers">Role du tiers</param>
        /// <param name="tiers">Tiers a verifier</param>
        /// <returns></returns>
        protected abstract bool EstValide(IDemande demande, IRoleTiers roleTiers, ITiers tiers);

        /// <summary>
        ///     Constructeur
        /// </summary>
        /// <param name="referentielRepository"></param>
        protected RegleMetierTiersBase(IReferentielRepository referentielRepository) : this(referentielRepository, false) { }

        /// <summary>
        ///     Constructeur
        /// </summary>
        /// <param name="referentielRepository"></param>
        /// <param name="estAvertissement"></param>
        protected RegleMetierTiersBase(IReferentielRepository referentielRepository, bool estAvertissement)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            ReferentielRepository = referentielRepository;
            EstAvertissement = estAvertissement;
            // GetType returns the concrete rule type, so each derived rule logs under its own
            // name.
            Logger = LogManager.GetLogger(GetType());
            // On charge toutes les possibilités
            Items.Add(new RegleMetierTiersItem(ReferentielRepository, r => r.RolesTiers.Contractant, ErreurContractant, d => d.Contractant));
            Items.Add(new RegleMetierTiersItem(ReferentielRepository, r => r.RolesTiers.CoContractant, ErreurCoContractant, d => d.CoContractant));
            Items.Add(new RegleMetierTiersItem(ReferentielRepository, r => r.RolesTiers.Caution, ErreurCaution, d => d.Caution));
        }

        /// <summary>
        ///     Verifie si les validité des données est respectée
        /// </summary>
        /// <param name="demande"></param>
        public void Verifie(IDemande demande)
        {
            // A null request is ignored, and no error or warning is recorded.
            if (demande == null)
            {
                return;
            }
            foreach (var item in Items)
            {
                var tiers = item.FuncGetTiers(demande);
                // EstValide is only called when EstApplicable returns true. Whatever the getter
                // returns for the tiers, null included, is passed as is to both methods.
                if (EstApplicable(demande, item.Role, tiers) && !EstValide(demande, item.Role, tiers))
                {
                    // The lambda form makes Common.Logging build the message only when trace
                    // logging is enabled.
                    Logger.Trace(m => m("Le règle métier {0} n'est pas valide pour le rôle {1}.", GetType().FullName, item.Role.Code));
                    AddRegleMetier(demande, item.Role, tiers, item.Erreur);
                }
            }
        }

        #region Methodes privees

        /// <summary>
        ///     Etats des tiers
        /// </summary>
        private readonly List<RegleMetierTiersItem> Items = new List<RegleMetierTiersItem>();

        /// <summary>
        ///     Ajoute une regle à la demande
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <param name="tiers"></param>
        /// <param name="erreur"></param>
        private void AddRegleMetier(IDemande demande, IRoleTiers roleTiers, ITiers tiers, IErreur erreur)
        {
            // The base version returns null, so the message gets no replacement values unless a
            // subclass overrides GetFormatArgs.
            var arguments = GetFormatArgs(demande, roleTiers, tiers);
            // The same error from the repository is recorded either as a blocking error or as a
            // warning, depending only on the flag fixed at construction.
            if (!EstAvertissement)
            {
                demande.MetaDonneesValidation.AddErreur(erreur, arguments);
                return;
            }
            demande.MetaDonneesValidation.AddAvertissement(erreur, arguments);
        }

        /// <summary>
        ///     Verifie si le check est necessaire
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <param name="tiers"></param>
        /// <returns></returns>
        protected virtual bool EstApplicable(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // By default every role is checked, so subclasses override this to skip a role or a
            // missing tiers.
            return true;
        }

        /// <summary>
        ///     Recupere les valeurs de remplacement du message d'erreur
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="roleTiers"></param>
        /// <param name="tiers"></param>
        /// <returns></returns>
        protected virtual object[] GetFormatArgs(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return null;
        }

        /// <summary>
        ///     Classe representant un tiers et son état
        /// </summary>
        private class RegleMetierTiersItem
        {
            /// <summary>
            ///     Repository du référentiel
            /// </summary>
            private readonly IReferentielRepository ReferentielRepository;

            /// <summary>
            ///     Fonction pour récupéré le tiers sur la demande représenter par l'item
            /// </summary>
            public readonly Func<IDemande, ITiers> FuncGetTiers;

            #region Erreur

            /// <summary>
            ///     Fonction permettant de retourner l'erreur
            /// </summary>
            private readonly Func<IReferentielRepository, IErreur> FuncGetErreur;

            /// <summary>
            ///     Gets Erreur
            /// </summary>
            public IErreur Erreur
            {
                get
                {
                    // A flag is used instead of a null check so that a null result from the
                    // repository is also cached. Each item queries the repository at most once for
                    // the lifetime of the rule object.
                    if (!IsErreurLoaded)
                    {
                        _erreur = FuncGetErreur(ReferentielRepository);
                        IsErreurLoaded = true;
                    }
                    return _erreur;
                }
            }

            /// <summary>
            ///     Marque le chargement de l'erreur
            /// </summary>
            private bool IsErreurLoaded;

            /// <summary>
            ///     Defini l'erreur pour le rôle
            /// </summary>
            private IErreur _erreur;

            #endregion

            #region Role

            /// <summary>
            ///     Fonction permettant de retourner le role
            /// </summary>
            private readonly Func<IReferentielRepository, IRoleTiers> FuncGetRole;

            /// <summary>
            ///     Gets Role
            /// </summary>
            public IRoleTiers Role
            {
                get
                {
                    if (!IsRoleLoaded)
                    {
                        _role = FuncGetRole(ReferentielRepository);
                        IsRoleLoaded = true;
                    }
                    return _role;
                }
            }

            /// <summary>
            ///     Marque le chargement du role
            /// </summary>
            private bool IsRoleLoaded;

            /// <summary>
            ///     Defini le role pour le tiers
            /// </summary>
            private IRoleTiers _role;

            #endregion

            /// <summary>
            ///     Constructeur
            /// </summary>
            /// <param name="referentielRepository"></param>
            /// <param name="funcGetRole"></param>
            /// <param name="funcGetErreur"></param>
            /// <param name="funcGetTiers"></param>
            public RegleMetierTiersItem(IReferentielRepository referentielRepository, Func<IReferentielRepository, IRoleTiers> funcGetRole, Func<IReferentielRepository, IErreur> funcGetErreur, Func<IDemande, ITiers> funcGetTiers)
            {
                ReferentielRepository = referentielRepository;
                FuncGetRole = funcGetRole;
                FuncGetErreur = funcGetErreur;
                FuncGetTiers = funcGetTiers;
            }
        }

        #endregion
    }
}
