/*
 * Declares the container of extranets. It has named accessors for specific extranets and Est
 * checks that accept an extranet object or its code. It also has a lookup of the extranets open to
 * a given user.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs
{
    public interface IExtranetContainer : IRefObjectContainer<string, string, IExtranet>
    {
        #region Reference Object accessor extensions
        IExtranet Pribenia { get; }
        IExtranet Hyundai { get; }
        IExtranet KiaSefia { get; }
        IExtranet Kia { get; }
        IExtranet Sefia { get; }
        IExtranet Volvo { get; }
        #endregion

        #region Gestion des codes d'extranets.
        bool EstPribenia(IExtranet extranet);
        bool EstPribenia(string extranetCode);
        bool EstHyundai(IExtranet extranet);
        bool EstHyundai(string extranetCode);
        bool EstKia(IExtranet extranet);
        bool EstKia(string extranetCode);
        bool EstSefia(IExtranet extranet);
        bool EstSefia(string extranetCode);
        bool EstVolvo(IExtranet extranet);
        bool EstVolvo(string extranetCode);
        #endregion

        /// <summary>
        /// Takes the whole Utilisateur rather than a code, so the list returned can depend on any
        /// of that user's data.
        /// </summary>
        List<IExtranet> ObtientExtranetsAccessibles(Utilisateur utilisateur);
    }
}
