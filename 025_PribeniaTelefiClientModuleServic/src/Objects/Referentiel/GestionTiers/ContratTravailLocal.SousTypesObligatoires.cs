/*
 * Represents one work-contract reference entry, carrying the sub-type codes it applies to plus
 * default sector and profession codes, and answers whether it applies to a given sub-type by
 * searching that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Extensions.Tiers;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Common;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public class ContratTravailLocal
       : RefObjectBase<string, string, IContratTravail>, IContratTravail
    {
        public ContratTravailLocal(string code, string value, string stringCode, long order, bool active, IList<string> listCodeSousTypeTiers,
            string codeSecteurDefaut, string codeProfessionDefaut)
            : base(code, value, stringCode, order, active)
        {
            // An entry must name at least one sub-type; a list that is null or empty is rejected
            // with ArgumentException.
            if (listCodeSousTypeTiers.IsCollectionNullOrEmpty())
            {
                throw new ArgumentException("listCodeSousTypeTiers");
            }
            this.ListCodeSousTypeTiers = listCodeSousTypeTiers;
            this.CodeSecteurDefaut = codeSecteurDefaut;
            this.CodeProfessionDefaut = codeProfessionDefaut;
        }

        #region IContratTravail membres
        public string Libelle
        {
            get
            {
                // Libelle is simply the base Text.
                return this.Text;
            }
        }

        public IList<string> ListCodeSousTypeTiers { get;  set; }
        #endregion

        public bool EstContratTravailPourSousTypeTiers(ISousTypeTiers sousTypeTiers)
        {
            // Only the code is compared; a null sousTypeTiers throws NullReferenceException here.
            return this.EstContratTravailPourSousTypeTiers(sousTypeTiers.Code);
        }

        /// <summary>
        /// Matching is exact and case-sensitive: with the list {"A","B"}, code "b" gives false. The
        /// emptiness check matters because the public setter can replace the list with null after
        /// construction.
        /// </summary>
        public bool EstContratTravailPourSousTypeTiers(string sousTypeTiersCode)
        {
            return this.ListCodeSousTypeTiers.IsCollectionNullOrEmpty() == false
                && this.ListCodeSousTypeTiers.Any(s => s == sousTypeTiersCode);
        }

        public string CodeSecteurDefaut { get;  set; }
        public string CodeProfessionDefaut { get;  set; }
    }
}
