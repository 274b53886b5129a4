/*
 * Reference entry for a rate type, with a string code and an Int32 value. All five constructor
 * arguments go to the base class.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public class TypeTauxLocal : RefObjectBase<string, Int32, ITypeTaux>, ITypeTaux
    {
        #region Constructeur
        public TypeTauxLocal(String code, Int32 value, String stringCode, Int64 order, Boolean active)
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
