/*
 * Serves the singleton lookup of piece reference objects, filled by the injected piece data loader
 * and kept current by the shared refresher handed to the base container. Its one query narrows the
 * loaded pieces to a single category.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ByInterface, typeof(IPieceContainer))]
    public class PieceContainer : RefObjectContainerBase<int, int, IPiece>, IPieceContainer
    {
        public PieceContainer(RefObjectContainerRefresher refresher, IPieceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        public IList<IPiece> GetAllPieces(ICategoriePiece categoriePiece)
        {
           // Ordinal comparison is case-sensitive and ignores culture, so a Libelle of "Zeta"
           // sorts before "alpha".
           return GetAll(pa => pa.EstPourCategorie(categoriePiece),
                         (l, r) => string.Compare(l.Libelle, r.Libelle, StringComparison.Ordinal));
        }
    }
}
