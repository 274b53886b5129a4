/*
 * Reference object for one extranet that adds a management company code, a set of network codes
 * and a URL to the base fields. Titre1 returns the base Text, and Titre2 is read from the
 * localized properties container.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs {
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Obligatoire")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Pattern")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1202:ElementsMustBeOrderedByAccess", Justification = "Pattern")]
    public class ExtranetLocal : RefObjectBase<string, string, IExtranet>, IExtranet {
        private readonly HashSet<string> ReseauCodesInternal;
        private readonly string SocieteGestionCodeInternal;
        private readonly string UrlInternal;

        public ExtranetLocal(string code, string value, string stringCode, long order, bool active, string societeGestionCode, string[] reseauCodes, string url)
            : base(code, value, stringCode, order, active) {

            SocieteGestionCodeInternal = societeGestionCode;
            // Building a set collapses repeated codes, so A, A, B is stored as A and B.
            ReseauCodesInternal = reseauCodes.ToHashSet();
            UrlInternal = url;
        }

        /// <summary>
        /// Returns the stored set itself rather than a copy. A caller that changes it changes this
        /// object's codes, and ExtranetContainer's index, which was built from them, is not
        /// updated.
        /// </summary>
        public HashSet<string> ReseauCodes {
            get { return ReseauCodesInternal; }
        }

        public string SocieteGestionCode {
            get { return SocieteGestionCodeInternal; }
        }

        public string Titre1 {
            get { return Text; }
        }

        public string Titre2 {
            get { return LocalizedPropertiesContainer.GetLocalizedString(c => c.Titre2); }
        }

        public string Url {
            get { return UrlInternal; }
        }
    }
}
