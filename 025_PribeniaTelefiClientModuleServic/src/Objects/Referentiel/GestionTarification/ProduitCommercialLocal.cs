/*
 * Reference object for a commercial product, keyed by a string code, adding no state to
 * RefObjectBase.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public class ProduitCommercialLocal : RefObjectBase<string, string, IProduitCommercial>, IProduitCommercial
    {
        public ProduitCommercialLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        #region IProduitCommercial Membres

        public string Libelle
        {
            // Libelle returns the base Text, as in MarqueCommercialeRegleLocal.
            get { return Text; }
        }

        #endregion

    }
}
