/*
 * Holds the brand-rule reference objects, filled through the injected rule loader and refresher.
 * It adds one lookup that keeps the active rules matching a full pricing context.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification {
    [InversionOfControlComponent(ComponentLifeCycle.UniqueInstance, ComponentServiceType.AllInterfaces, typeof(IMarqueCommercialeRegleContainer))]
    public class MarqueCommercialeRegleContainer : RefObjectContainerBase<int, string, IMarqueCommercialeRegle>, IMarqueCommercialeRegleContainer {

        public MarqueCommercialeRegleContainer(RefObjectContainerRefresher refresher, IMarqueCommercialeRegleDataLoader dataLoader) : base(refresher, dataLoader) { }

        #region IMarqueCommercialeRegleContainer Membres

        public IList<IMarqueCommercialeRegle> GetAllActive(IMarche marche, ISocieteGestion societeGestion, IReseau reseau, ITypeTiers typeTiers, ITypeUsage typeUsage) {
            // A rule is kept only if all five EstPour checks pass. With
            // MarqueCommercialeRegleLocal, a null criterion passes only for rules that leave that
            // criterion empty, while a rule with an empty criterion accepts any value.
            return base.GetAllActive(r => r.EstPourMarche(marche) && r.EstPourSocieteGestion(societeGestion) && r.EstPourReseau(reseau) && r.EstPourTypeTiers(typeTiers) && r.EstPourTypeUsage(typeUsage));
        }
        #endregion
    }
}
