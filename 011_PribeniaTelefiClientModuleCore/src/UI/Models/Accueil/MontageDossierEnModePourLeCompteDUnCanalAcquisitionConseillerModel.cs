/*
 * Holds the adviser's surname and first name as two bindable strings, each read and written
 * through a static property definition passed to GetValue and SetValue, with no other state or
 * logic.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel:ModelAbstractBase
    {
        #region Fields

        /// <summary>
        /// These static definitions are shared by all instances. The lambda ties each one to its
        /// property, so the compiler keeps a rename in step.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            NomProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel, string>(x => x.Nom);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            PrenomProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionConseillerModel, string>(x => x.Prenom);

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit le nom du conseiller.
        /// </summary>
        public string Nom
        {
            get => this.GetValue(NomProperty);

            set => this.SetValue(NomProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le prénom du conseiller.
        /// </summary>
        public string Prenom
        {
            get => this.GetValue(PrenomProperty);

            set => this.SetValue(PrenomProperty, value);
        }

        #endregion
    }
}
