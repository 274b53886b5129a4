/*
 * Declares the container for these entries. Its GetAll lookups filter by both a market and a
 * brand, given either as objects or as codes.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IDepreciationMarcheMarqueContainer : IRefObjectContainer<string, double?, IDepreciationMarcheMarque>
    {
        IList<IDepreciationMarcheMarque> GetAll(IMarche marche, IMarque marque);
        IList<IDepreciationMarcheMarque> GetAll(string marcheCode, string marqueCode);
        /// <summary>
        /// Unlike GetAll, the converting form takes only a market and no brand.
        /// </summary>
        IList<S> GetAllAndConvert<S>(IMarche marche, Converter<IDepreciationMarcheMarque, S> converter);
    }
}
