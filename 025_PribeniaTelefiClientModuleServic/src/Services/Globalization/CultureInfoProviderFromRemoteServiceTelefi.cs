/*
 * Supplies the cultures the application supports by asking the remote Téléfi business service
 * through the IServiceMetierTelefi given to the constructor. GetCultureInfoSupported makes one
 * remote call per request and returns the list as an array, or an empty array when the service
 * answers null. If the call throws, the error is logged and null is returned, so callers must
 * treat null as failure and an empty array as no cultures.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services.Globalization
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Provider)]
    public class CultureInfoProviderFromRemoteServiceTelefi : ICultureInfoProvider
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceMetierTelefi ServiceMetierTelefi;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The business service is required, so a null argument fails here at construction rather
        /// than at the first lookup.
        /// </summary>
        public CultureInfoProviderFromRemoteServiceTelefi(IServiceMetierTelefi serviceMetierTelefi)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion Constructors

        #region Methods

        private static List<System.Globalization.CultureInfo> ForceDecimalSeparator(List<System.Globalization.CultureInfo> cultureInfos)
        {
            if (cultureInfos.IsNullOrEmpty())
            {
                return cultureInfos;
            }

            var retour = new List<System.Globalization.CultureInfo>();
            foreach (System.Globalization.CultureInfo cultureInfo in cultureInfos)
            {
                // Pour éviter d'écraser les valeurs de l'objet en cache
                System.Globalization.CultureInfo cultureInfoCopie = System.Globalization.CultureInfo.CreateSpecificCulture(cultureInfo.Name);
                cultureInfoCopie.NumberFormat.CurrencyDecimalSeparator = ",";
                cultureInfoCopie.NumberFormat.NumberDecimalSeparator = ",";
                cultureInfoCopie.NumberFormat.PercentDecimalSeparator = ",";
                retour.Add(cultureInfoCopie);
            }

            return retour;
        }

        /// <summary>
        /// Three outcomes can reach the caller: the server's cultures as an array, an empty array
        /// when the service answered null, or null when the call raised any exception.
        /// </summary>
        public System.Globalization.CultureInfo[] GetCultureInfoSupported()
        {
            try
            {
                List<System.Globalization.CultureInfo> retour = ServiceMetierTelefi.ReferentielGetAllCultureInfo();
                if (retour == null)
                {
                    return new System.Globalization.CultureInfo[0];
                }

                return retour.ToArray();
            }
            catch (Exception exception)
            {
                // Logging depends on IsErrorEnabled, but null is returned whether or not the error
                // was written.
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error("Erreur lors de l'appel au service métier distant Téléfi.", exception);
                }
                return null;
            }
        }

        #endregion Methods
    }
}
