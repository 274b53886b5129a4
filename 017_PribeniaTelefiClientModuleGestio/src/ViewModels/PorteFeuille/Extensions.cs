using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// Accès statique aux vues globales de l'application : <c>Extensions.Of.VuesGlobales.ContexteGlobal</c>
    /// est le contexte global (utilisateur en cours, personnalisation, tarif en cours de modification),
    /// résolu auprès du ServiceLocator à chaque lecture.
    /// </summary>
    public static class Extensions
    {
        public static class Of
        {
            public static class VuesGlobales
            {
                public static ITelefiGlobalContext ContexteGlobal => ServiceLocator.Current.GetInstance<ITelefiGlobalContext>();
            }
        }
    }
}
