/*
 * Reference entry for a financial product, keyed and valued by strings. Every constructor argument
 * goes unchanged to RefObjectBase.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public class ProduitFinancierLocal : RefObjectBase<String, String, IProduitFinancier>, IProduitFinancier
    {
        #region Constructeur
        public ProduitFinancierLocal(String code, String value, String stringCode, Int64 order, Boolean active)
            : base(code, value, stringCode, order, active) { }
        #endregion

        #region Propriétés
        /// <summary>
        /// Libelle adds no data of its own and returns the base Text.
        /// </summary>
        public String Libelle { get { return Text; } }
        #endregion
    }
}
