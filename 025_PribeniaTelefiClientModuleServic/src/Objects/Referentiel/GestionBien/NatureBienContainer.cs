/*
 * Singleton container of goods natures registered as INatureBienContainer. It holds the entries
 * produced by INatureBienDataLoader and reloaded through the shared refresher. On top of the base
 * lookup it adds accessors for fixed codes, tests on an entry's code, and lists of active entries
 * filtered by market.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Singleton, typeof(INatureBienContainer))]
    public class NatureBienContainer : RefObjectContainerBase<string, string, INatureBien>, INatureBienContainer
    {
        public NatureBienContainer(RefObjectContainerRefresher refresher, INatureBienDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Each fixed accessor looks up its entry by code through the base Get.
        /// </summary>
        public INatureBien CampingCar => this.Get("L102");

        public INatureBien Caravane => this.Get("L101");

        public INatureBien MobileHome => this.Get("L103");

        public INatureBien Moto => this.Get("M102");

        public INatureBien VehiculeTourisme => this.Get("A101");

        public INatureBien VehiculeUtilitaireLeger => this.Get("A202");

        /// <summary>
        /// The type tests compare the Code string directly and return false for null, so they do
        /// not depend on what the container has loaded.
        /// </summary>
        public bool EstCaravane(INatureBien natureBien) => natureBien != null && natureBien.Code == "L101";

        public bool EstCampingCar(INatureBien natureBien) => natureBien != null && natureBien.Code == "L102";

        public bool EstMobileHome(INatureBien natureBien) => natureBien != null && natureBien.Code == "L103";

        /// <summary>
        /// This is the negation of the caravane and mobile-home tests. A null argument makes both
        /// tests false, so null yields true, as does any other code such as A101.
        /// </summary>
        public bool EstImmatriculable(INatureBien natureBien) => !EstCaravane(natureBien) && !EstMobileHome(natureBien);

        public bool EstMoto(INatureBien natureBien) => natureBien != null && natureBien.Code == "M102";

        public bool EstVehiculeTourisme(INatureBien natureBien) => natureBien != null && natureBien.Code == "A101";

        public bool EstVehiculeUtilitaireLeger(INatureBien natureBien) => natureBien != null && natureBien.Code == "A202";

        /// <summary>
        /// Both overloads give the base a filter that keeps only the entries whose
        /// EstNatureBienPourMarche accepts the given market or market code.
        /// </summary>
        public IList<INatureBien> GetAllActive(IMarche marche) => base.GetAllActive(n => n.EstNatureBienPourMarche(marche));

        public IList<INatureBien> GetAllActive(string marcheCode) => base.GetAllActive(n => n.EstNatureBienPourMarche(marcheCode));
    }
}
