/*
 * Holds an observable list of MandatViewModel rows for a set of MandatModel objects.
 * RafraichirMandats rebuilds the list. It creates the collection if needed, shuts down the old
 * rows, clears them, and adds one read-only row per model. AddItem resolves a fresh row,
 * initializes it, loads the model, and copies the four delegates from this list into it. The
 * delegates must therefore be set before rows are added, because later changes do not reach rows
 * that already exist. Delete, Edit and EndEdit locate a row by the equality of its Model, and
 * FindEdit returns the models of rows that are not read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
using Caliburn.PresentationFramework.ApplicationModel;
using Action = System.Action;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent( ComponentLifeCycle.Transient, ComponentServiceType.Self )]
    public class MandatListViewModel : MultiPresenterManager
    {
        #region Fields

        private readonly IServiceLocator ServiceLocator;
        private ObservableCollection<MandatViewModel> _listeMandats;

        #endregion

        #region constructor

        public MandatListViewModel( IServiceLocator serviceLocator ) : base()
        {
            if (serviceLocator == null) {
                throw new ArgumentNullException("serviceLocator");
            }

            ServiceLocator = serviceLocator;
        }

        #endregion
        
        #region properties

        public Action DelegateDelete { get; set; }
        public Action<DateTime> DelegateModifierDateSignature { get; set; }
        public Action DelegateSave { get; set; }
        public Action DelegateSignerMandat { get; set; }

        /// <summary>
        /// The setter raises a change notification so views see a replaced collection. Changes
        /// inside the collection are notified by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<MandatViewModel> ListeMandats { 
            get
            {
                return this._listeMandats;
            }

            set
            {
                this._listeMandats = value;
                NotifyOfPropertyChange( ( ) => ( ListeMandats ) );
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// ListeMandats must already exist, which RafraichirMandats ensures. Initialize runs before
        /// LoadMandatModel, so the row's Model is still unset during its Initialize.
        /// </summary>
        public void AddItem( MandatModel mandat, bool isReadOnly, bool firstPosition )
        {
            MandatViewModel child = ServiceLocator.GetInstance<MandatViewModel>();
            child.Initialize( );
            child.LoadMandatModel( mandat );
            child.IsReadOnly = isReadOnly;
            // Delegate references are copied now; assigning new delegates to this list later does
            // not update this row.
            child.DelegateDelete = this.DelegateDelete;
            child.DelegateSave = this.DelegateSave;
            child.DelegateSignerMandat = this.DelegateSignerMandat;
            child.DelegateModifierDateSignature = this.DelegateModifierDateSignature;
            // For example, firstPosition true places the new row at index 0 and shifts the
            // existing rows down. False appends the row at the end.
            if (firstPosition) {
                ListeMandats.Insert(0, child);
            } else {
                ListeMandats.Add(child);
            }
        }

        public void Delete( MandatModel mandat )
        {
            // First throws InvalidOperationException when no row's Model equals mandat.
            // object.Equals uses the model's Equals override, if it has one.
            MandatViewModel mandatViewModel = ListeMandats.First( mvm => object.Equals( mvm.Model, mandat ) );
            ListeMandats.Remove( mandatViewModel );
        }

        public void Edit( MandatModel mandat )
        {
            MandatViewModel mandatViewModel = ListeMandats.First( mvm => object.Equals( mvm.Model, mandat ) );
            mandatViewModel.IsReadOnly = false;
        }

        public void EndEdit( MandatModel mandat )
        {
            MandatViewModel mandatViewModel = ListeMandats.First( mvm => object.Equals( mvm.Model, mandat ) );
            mandatViewModel.IsReadOnly = true;
        }

        public IEnumerable<MandatModel> FindEdit( )
        {
            // The query is deferred, so it reflects the rows and their IsReadOnly values at the
            // time it is enumerated, not when this method is called.
            return ListeMandats.Where( ( T ) => !T.IsReadOnly ).Select( ( T ) => T.Model );
        }

        public void RafraichirMandats( System.Collections.Generic.IList<MandatModel> listeMandats )
        {
            // The first refresh creates the collection; later refreshes reuse it.
            if ( this.ListeMandats == null )
            {
                this.ListeMandats = new ObservableCollection<MandatViewModel>( ); 
            }

            foreach ( var item in this.ListeMandats )
            {
                // Each old row is shut down before the collection is cleared.
                item.Shutdown();
            }

            this.ListeMandats.Clear( );

            foreach ( var item in listeMandats )
            {
                // Refreshed rows are read-only and appended in the order of listeMandats. A null
                // listeMandats throws at the foreach.
                this.AddItem( item , true , false );
            }
        }

        #endregion
    }
}
