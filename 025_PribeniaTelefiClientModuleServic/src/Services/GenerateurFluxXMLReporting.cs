/*
 * Writes a tariff, and the seller list of its dealer's concession, as XML files into a folder
 * named after the application under the local application data directory. The constructor resolves
 * that folder and creates it if needed. GenereFluxXml validates its arguments and returns silently
 * unless DoitGenererFluxXML says the user uses reporting. It then serializes the Tarif with
 * DataContractSerializer to tarif_<IdTarification>.xml and the sellers to vendeurs.xml. Each write
 * has its own try block that logs a warning and swallows the error, so a failed tariff file does
 * not stop the seller file, and neither failure reaches the caller.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.PublicService)]
    public class GenerateurFluxXMLReporting
    {

        /// <summary>
        /// The logger is named after this class, found by reflection on the method running the
        /// static initializer.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Le nom du répertoire d'échange est le nom de l'application
        /// </summary>
        private static readonly string dirEchangeName = AppDomain.CurrentDomain.GetApplicationName();

        /// <summary>
        /// Le répertoire d'échange
        /// </summary>
        private DirectoryInfo dirEchangeReporting;

        public GenerateurFluxXMLReporting()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug(string.Format("Répertoire LocalApplicationData: {0}", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
            }

            // The path is built by joining with a backslash, for example %LOCALAPPDATA% plus "\"
            // plus the application name.
            dirEchangeReporting = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + dirEchangeName);

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug(string.Format("Répertoire Echange FMReport: {0}", dirEchangeReporting));
            }

            if (!dirEchangeReporting.Exists)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Le répertoire d\'echange n\'existe pas, appel à .Create()");
                }
                // Exists is checked first; if the folder cannot be created, the exception leaves
                // the constructor.
                dirEchangeReporting.Create();
            }
        }

        /// <summary>
        /// Détermine si la génération des fichiers XML est nécessaire
        /// </summary>
        /// <remarks>
        /// Pour le moment délégué à la propriété IsReportingFMUtilise du chef de file
        /// </remarks>
        /// <param name="utilisateur"></param>
        /// <returns>true si la génération est nécessaire</returns>
        public bool DoitGenererFluxXML(Utilisateur utilisateur)
        {
            // A null user means no generation rather than an error.
            return utilisateur != null && utilisateur.IsReportingFMUtilise;
        }

        public void GenereFluxXml(Utilisateur utilisateur, TarifBOWrapper tarifBoWrapper)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }

            if (tarifBoWrapper == null)
            {
                throw new ArgumentNullException("tarifBoWrapper");
            }

            // ATarifBO must be true so that TarifBO can be read further down without a null.
            if (!tarifBoWrapper.ATarifBO)
            {
                throw new ArgumentException("tarifBoWrapper must have an instance of Tarif", "tarifBoWrapper");
            }

            // This check comes after argument validation, so bad arguments throw even for users
            // who do not use reporting.
            if (!DoitGenererFluxXML(utilisateur))
            {
                return;
            }

            Tarif tarif = tarifBoWrapper.TarifBO;

            try
            {
                DataContractSerializer dataContractSerializerTarif = new DataContractSerializer(typeof (Tarif));

                // There is one file per tariff id; for example, id 42 gives tarif_42.xml. The
                // DirectoryInfo is concatenated through its ToString, which yields the path it was
                // built with.
                FileInfo fileTarif = new FileInfo(dirEchangeReporting + @"\tarif_" + tarif.IdTarification + @".xml");

                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug(string.Format("Enregistrement de la tarif N° {0} dans le fichier {1} du répertoire d'échange {2}", tarif.IdTarification, dirEchangeReporting.FullName, fileTarif.Name));
                }
                
                // FileInfo.Create overwrites an existing file with the same name, so regenerating
                // a tariff replaces its file.
                using (FileStream stream = fileTarif.Create())
                {
                    // Génération de la Tarif au format XML dans le fichier
                    dataContractSerializerTarif.WriteObject(stream, tarif);
               }
            }
            catch (Exception e)
            {
                // The error is swallowed: the caller is not told that the tariff file was not
                // written.
                Logger.Warn(string.Format("Une erreur est survenue lors de la sauvegarde de la tarification {0} au format XML pour le reporting", tarif.IdTarification), e);
            }

            // A null seller list means there is nothing to write, so the method stops here without
            // touching vendeurs.xml.
            if (tarif.Apporteur.Concession.ListRelationVendeurEKIPConcession == null)
            {
                return;
            }

            try
            {
                IList<Vendeur> listeVendeurs = tarif.Apporteur.Concession.ConvertListVendeurEKIPToListVendeur();

                DataContractSerializer dataContractSerializerVendeurs = new DataContractSerializer(typeof(IList<Vendeur>));

                // The file name is fixed, so each call replaces the previous vendeurs.xml
                // whichever tariff it came from.
                FileInfo fileVendeurs = new FileInfo(dirEchangeReporting + @"\vendeurs.xml");

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat(  "Génération du flux vendeurs avec {0} vendeurs dans le fichier {1}.",listeVendeurs.Count, fileVendeurs.FullName);
                }

                using (FileStream stream = fileVendeurs.Create())
                {
                    // Génération de la liste des vendeurs au format XML dans le fichier
                    dataContractSerializerVendeurs.WriteObject(stream, listeVendeurs);
                }
            }
            catch (Exception e)
            {
                // This uses the same log-and-swallow policy as the tariff write above.
                Logger.Warn(string.Format("Une erreur est survenue lors de la sauvegarde des vendeurs au format XML pour le reporting"), e);
            }
        }
    }
}
