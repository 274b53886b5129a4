/*
 * Gives the market reference entries named properties and code tests. The base container does the
 * loading, and the constructor only passes it the refresher and the data loader. The Automobile,
 * Loisirs and Moto properties look up the fixed codes "A", "L" and "M" through the inherited Get
 * each time they are read. The Est* tests compare codes directly and do not look entries up, so a
 * code matches whether or not the container holds it.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.UI,
        typeof(IMarcheContainer))]
    public class MarcheContainer : RefObjectContainerBase<string, string, IMarche>, IMarcheContainer
    {
        #region Public Constructors

        public MarcheContainer(RefObjectContainerRefresher refresher, IMarcheDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Public Properties

        public IMarche Automobile { get { return Get("A"); } }

        public IMarche Loisirs { get { return Get("L"); } }

        public IMarche Moto { get { return Get("M"); } }

        #endregion

        #region Public Methods

        public bool EstAutomobile(IMarche marche)
        {
            // A null market gives false instead of throwing. The string == comparison is ordinal
            // and case-sensitive, so a code of "a" does not match.
            return marche != null && marche.Code == "A";
        }

        public bool EstAutomobile(string marcheCode)
        {
            // A null code gives false.
            return marcheCode == "A";
        }

        public bool EstLoisirs(IMarche marche)
        {
            return marche != null && marche.Code == "L";
        }

        public bool EstLoisirs(string marcheCode)
        {
            return marcheCode == "L";
        }

        public bool EstMoto(IMarche marche)
        {
            return marche != null && marche.Code == "M";
        }

        public bool EstMoto(string marcheCode)
        {
            return marcheCode == "M";
        }

        /// <summary>
        /// The method runs lazily and calls Get once per code, in the list's order. Duplicate codes
        /// give repeated results. A null list only throws once enumeration starts.
        /// </summary>
        public IEnumerable<IMarche> GetAllByListMarcheCode(IList<string> listMarcheCode)
        {
            foreach (string marcheCode in listMarcheCode)
            {
                yield return Get(marcheCode);
            }
        }

        #endregion
    }
}
