/*
 * Holds one commercial service pack as a reference object: the base keeps code, value, stringCode,
 * order and active flag, and this class adds the nullable selling-period dates and the list of
 * services. Values are set once in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class PackPrestationsCommercialeLocal
        : RefObjectBase<string, string, IPackPrestationsCommerciale>,
          IPackPrestationsCommerciale
    {
        /// <summary>
        /// Null means the source gave no start date; the value is stored as received and nothing
        /// checks it against the end date.
        /// </summary>
        private readonly DateTime? _dateDebutCommercialisation;
        private readonly DateTime? _dateFinCommercialisation;
        /// <summary>
        /// The list is kept by reference, so anyone holding it can change its contents.
        /// </summary>
        private readonly List<PrestationCommerciale> _prestationsCommerciales;

        public PackPrestationsCommercialeLocal(
            string code,
            string value,
            string stringCode,
            long order,
            bool active,
            DateTime? dateDebutCommercialisation,
            DateTime? dateFinCommercialisation,
            List<PrestationCommerciale> prestationsCommerciales)
            : base(code, value, stringCode, order, active)
        {
            this._dateDebutCommercialisation = dateDebutCommercialisation;
            this._dateFinCommercialisation = dateFinCommercialisation;
            this._prestationsCommerciales = prestationsCommerciales;
        }

        public DateTime? DateDebutCommercialisation
        {
            get { return this._dateDebutCommercialisation; }
        }

        public DateTime? DateFinCommercialisation
        {
            get { return this._dateFinCommercialisation; }
        }

        /// <summary>
        /// The label is the base Text, not a separate field.
        /// </summary>
        public string Libelle
        {
            get { return base.Text; }
        }

        public List<PrestationCommerciale> PrestationsCommerciales
        {
            // Returns the stored list itself, not a copy.
            get { return this._prestationsCommerciales; }
        }
    }
}
