/*
 * Declares the IDepreciationMarche container. It returns the entries for a market given as an
 * IMarche or as a code. It can also map those entries through a Converter into another type.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IDepreciationMarcheContainer : IRefObjectContainer<string, double?, IDepreciationMarche>
    {
        IList<IDepreciationMarche> GetAll(IMarche marche);
        IList<IDepreciationMarche> GetAll(string marcheCode);
        IList<S> GetAllAndConvert<S>(IMarche marche, Converter<IDepreciationMarche, S> converter);
    }
}
