/*
 * Presents one MandatModel as a row. User actions such as Delete, Save, SignerMandat and
 * ModifierDateSignature are forwarded to delegates that the owning list assigns. LoadMandatModel
 * subscribes OnModelPropertyChanged to the model's FilteredPropertyChanged event. On each change,
 * the handler recomputes whether signing is shown and allowed, then validates the entered
 * signature date against today and the last mandate creation date. An invalid date is cleared and
 * an error is published to the shell's notification zone. A valid date is forwarded and the
 * notification zone is cleared.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Action = System.Action;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent( ComponentLifeCycle.Transient, ComponentServiceType.Self )]
    public class MandatViewModel : TelefiViewModelBase<MandatModel>
    {
        #region Fields

        /// <summary>
        /// ApplicationDateTime supplies Today for date validation, and ReferentielRepository
        /// classifies the mandate status.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IShellViewModel ShellViewModel;
        private bool _isReadOnly;

        #endregion

        #region constructor

        public MandatViewModel(
                IServiceLocator serviceLocator,
                IReferentielRepository referentielRepository,
                IApplicationDateTime applicationDateTime,
                IShellViewModel shellViewModel
                )
            : base( serviceLocator )
        {
            if (referentielRepository == null) {
                throw new ArgumentNullException("referentielRepository");
            }
            if (applicationDateTime == null) {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (shellViewModel == null) {
                throw new ArgumentNullException("shellViewModel");
            }

            this.ReferentielRepository = referentielRepository;
            this.ApplicationDateTime = applicationDateTime;
            this.ShellViewModel = shellViewModel;
        }

        #endregion

        #region inheritance

        protected override void OnModelPropertyChanged(
            Object                 sender ,
            System.ComponentModel.PropertyChangedEventArgs e
            )
        {
            // Notification stays off for the whole handler, and the finally block turns it back on
            // for every exit path, including the early return.
            this.Model.EnablePropertyChangedNotification = false;
            try
            {
                // Signing is shown only when the last status is classed as in study or in
                // operation and the mandate has not been transferred.
                this.Model.PeutAfficherSignerMandat = ( this.ReferentielRepository.StatutsMandat.EstEnEtude( this.Model.DernierStatut ) || this.ReferentielRepository.StatutsMandat.EstEnExploitation( this.Model.DernierStatut ) ) && !this.Model.EstTransfereeEkip;
                // Lifted comparisons make a null DateSignatureSaisie fail the <= test. For
                // example, with today on 10 March, the last mandate created on 5 March and 8 March
                // entered, signing is allowed if it is shown.
                this.Model.PeutSignerMandat           = this.Model.PeutAfficherSignerMandat && this.Model.DateSignatureSaisie <= this.ApplicationDateTime.Today && this.Model.DateSignatureSaisie.HasValue && this.Model.DateCreation.HasValue && this.Model.DateSignatureSaisie.Value.Date >= this.Model.DateCreationDernierMandat.Date;

                // A null date never matches, because a lifted > with null is false. For example,
                // with today on 10 March, an entry of 12 March is rejected. An entry of 3 March
                // against a last creation date of 5 March is also rejected.
                if ( this.Model.DateSignatureSaisie > this.ApplicationDateTime.Today || ( this.Model.DateSignatureSaisie.HasValue && this.Model.DateCreation.HasValue && this.Model.DateSignatureSaisie.Value.Date < this.Model.DateCreationDernierMandat.Date ) )
                {
                    this.Model.DateSignatureSaisie = null;
                    this.Model.CouleurSignatureMandat = "Red";
                    var erreurs = new System.Collections.Generic.List<string>() { "La date de signature doit être supérieure ou égale à la date de création du mandat" };
                    // Errors go in the first argument; the other two lists are null.
                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs , null , null);
                    // Returning here skips forwarding the date and clearing the notification zone.
                    return;

                }

                if ( this.Model.DateSignatureSaisie.HasValue )
                {
                    // Forwards the date through the delegate set by the list; an unset delegate
                    // throws NullReferenceException.
                    this.ModifierDateSignature( this.Model.DateSignatureSaisie.Value );
                }

                this.Model.CouleurSignatureMandat = "SystemColors.GrayTextBrushKey";
                // Passing three nulls resets the notification zone after a valid or empty date.
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations( null , null , null );
            }
            finally
            {
                this.Model.EnablePropertyChangedNotification = true;
            }
        }

        #endregion

        #region properties

        public Action DelegateDelete { get; set; }
        public Action<DateTime> DelegateModifierDateSignature { get; set; }
        public Action DelegateSave { get; set; }
        public Action DelegateSignerMandat { get; set; }
        public bool IsEditable => true;

        /// <summary>
        /// A row with no loaded model is also treated as read-only.
        /// </summary>
        public bool IsMandatReadOnly
        {
            get
            {
                if ( IsReadOnly )
                {
                    return true;
                }

                return null == this.Model;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }

            set
            {
                this._isReadOnly = value;
                this.NotifyOfPropertyChange( ( ) => ( IsReadOnly ) );
                this.NotifyOfPropertyChange( ( ) => ( IsEditable ) );
            }
        }

        public MandatModel Model { get; private set; }
     
        #endregion

        #region methods

        /// <summary>
        /// Delete, Save, SignerMandat and ModifierDateSignature each invoke their delegate
        /// directly, so each throws NullReferenceException if that delegate is unset.
        /// </summary>
        public void Delete( )
        {
            this.DelegateDelete();
        }

        /// <summary>
        /// When called from MandatListViewModel.AddItem, Model is still null here, because
        /// LoadMandatModel runs afterwards.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
         
            this.CompleteViewModel( this.Model );
        }

        /// <summary>
        /// Each call adds another subscription, and a null data throws when the handler is
        /// attached.
        /// </summary>
        public void LoadMandatModel( MandatModel data )
        {
            this.Model = data;
            Model.FilteredPropertyChanged += this.OnModelPropertyChanged;
        }

        public void ModifierDateSignature( DateTime dateSignature )
        {
            this.DelegateModifierDateSignature( dateSignature );
        }

        public void Save( )
        {
            this.DelegateSave( );
        }

        public void SignerMandat()
        {
            this.DelegateSignerMandat();
        }

        protected void CompleteViewModel( MandatModel model )
        {
        }

        /// <summary>
        /// Supplies a new, empty MandatModel when the base class asks for an initial model.
        /// </summary>
        protected override MandatModel GetInitialModel()
        {
            return new MandatModel();
        }

        #endregion
    }
}
