namespace Pribenia.Telefi.Client.Module.Impression.Services.Impression
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Impression.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using global::Common.Logging;

    /// <summary>
    /// Service d'ouverture du fichier sur action utilisateur
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services)]
    public class ImpressionService : IImpressionService
    {
        /// <summary>
        /// Une intance de type <see cref="ILog"/> utilisé pour la traçabilité.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Service métier.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetier;

        /// <summary>
        /// Le context global telefi.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ImpressionService" />.
        /// </summary>
        /// <param name="serviceMetier">Service métier.</param>
        /// <param name="telefiGlobalContext">Le context global telefi.</param>
        /// <exception cref="System.ArgumentNullException">serviceMetier - serviceMetier</exception>
        public ImpressionService(IServiceMetierTelefi serviceMetier, ITelefiGlobalContext telefiGlobalContext)
        {
            // Both dependencies are checked here because this singleton keeps them for the whole
            // application lifetime, and a missing one would otherwise only surface on the first
            // print.
            if (serviceMetier == null)
            {
                throw new ArgumentNullException("serviceMetier");
            }

            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            this.ServiceMetier = serviceMetier;
            this.TelefiGlobalContext = telefiGlobalContext;
        }

        /// <summary>
        /// Imprimers le bon de commande.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant du tarif.</param>
        public void ImprimerBonDeCommande(TarifIdentifiant tarifIdentifiant)
        {
            // The current user is read from the global context at call time, not at construction,
            // so each document is built for whoever is logged in when the print is requested.
            this.OuvreFichier(s => s.EditerBonDeCommande(this.TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant));
        }

        /// <summary>
        /// Imprimers les documents contractuels.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant du tarif.</param>
        /// <param name="estRectoVerso">if set to <c>true</c> [est recto verso].</param>
        public void ImprimerDocumentsContractuels(TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            this.OuvreFichier(s => s.EditerDocumentsContractuels(this.TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant, estRectoVerso));
        }

        /// <summary>
        /// Imprimers la fiche controle.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant du tarif.</param>
        public void ImprimerFicheControle(TarifIdentifiant tarifIdentifiant)
        {
            this.OuvreFichier(s => s.EditerFicheControle(this.TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant));
        }

        /// <summary>
        /// Imprimers la fiche tracabilite.
        /// </summary>
        /// <param name="stream">Le flux contenant la fiche de tracabilite.</param>
        public void ImprimerFicheTracabilite(Stream stream)
        {
            // This is the only document not tied to a tariff or to the current user; the stream is
            // passed through as is, and this service neither rewinds nor disposes it.
            this.OuvreFichier(s => s.EditerFicheTracabilite(stream));
        }

        /// <summary>
        /// Imprimers le liasse livraison.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant du tarif.</param>
        /// <param name="estRectoVerso">if set to <c>true</c> [est recto verso].</param>
        public void ImprimerLiasseLivraison(TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            this.OuvreFichier(s => s.EditerLiasseLivraison(this.TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant, estRectoVerso));
        }

        /// <summary>
        /// Imprimers le mandat.
        /// </summary>
        /// <param name="tarifIdentifiant">Identifiant du tarif.</param>
        public void ImprimerMandat(TarifIdentifiant tarifIdentifiant)
        {
            this.OuvreFichier(s => s.EditerMandat(this.TelefiGlobalContext.UtilisateurEnCours, tarifIdentifiant));
        }

        /// <summary>
        /// Ouvres the fichier.
        /// </summary>
        /// <param name="func">La methode de récupération du chemin complét du fichier. Si une chaine null ou empty est renvoyé, alors il n'y a pas de fichier a ouvrir, on ne fait pas appele à Process.Start.</param>
        /// <exception cref="System.ArgumentNullException">func</exception>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            // Starts empty so the opening block has a defined value even though the assignment
            // sits inside a try.
            string fullFilePath = string.Empty;
            try
            {
                // The business call runs on the caller's thread and blocks until the document path
                // comes back; its failures are logged here and rethrown unchanged so the caller
                // still sees the original exception and stack.
                fullFilePath = func(this.ServiceMetier);
            }
            catch (Exception exc)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), exc);
                // A bare throw keeps the original stack trace; "throw exc" would reset it to this
                // method.
                throw;
            }

            try
            {
                // An empty or null result means the business service produced no file, which is
                // not an error: nothing is opened and the call returns quietly.
                if (!string.IsNullOrEmpty(fullFilePath))
                {
                    // Process.Start on a bare path hands it to the shell, so the file opens in
                    // whatever application is registered for its extension; a path with no
                    // association makes this call throw.
                    Process.Start(fullFilePath);
                }
            }
            catch (Exception exc)
            {
                // The path is included so a failed opening can be traced to the exact file; by
                // this point it can never be null or empty, and the null guard only keeps the
                // message readable.
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), exc);
                throw;
            }
        }
    }
}
