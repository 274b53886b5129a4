/*
 * Describes one commercial network as a reference object: the base keeps code, value, stringCode,
 * order and active flag, and this class adds a default flag plus market, brand and charter
 * management company codes. Every field is readonly and set in the constructor, so the object does
 * not change after creation.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public class ReseauLocal : RefObjectBase<string, string, IReseau>, IReseau
    {
        /// <summary>
        /// Set from the estDefaut constructor argument and exposed unchanged by EstDefaut.
        /// </summary>
        private readonly bool _estDefaut;
        /// <summary>
        /// Raw codes are kept as strings; no lookup to the matching reference objects happens here.
        /// </summary>
        private readonly string _marcheCode;
        private readonly string _marqueCode;
        private readonly string _societeGestionCharteCode;

        public ReseauLocal(
            string code,
            string value,
            string stringCode,
            long order,
            bool active,
            string marcheCode,
            string marqueCode,
            bool estDefaut,
            string societeGestionCharteCode)
            : base(code, value, stringCode, order, active)
        {
            // The arguments are stored as received, with no null or format check.
            this._marcheCode = marcheCode;
            this._marqueCode = marqueCode;
            this._estDefaut = estDefaut;
            this._societeGestionCharteCode = societeGestionCharteCode;
        }

        public bool EstDefaut
        {
            get { return this._estDefaut; }
        }

        public string Libelle
        {
            // The label is the base Text, so it is not stored a second time.
            get { return base.Text; }
        }

        public string MarcheCode
        {
            get { return this._marcheCode; }
        }

        public string MarqueCode
        {
            get { return this._marqueCode; }
        }

        public string SocieteGestionCharteCode
        {
            get { return this._societeGestionCharteCode; }
        }
    }
}
