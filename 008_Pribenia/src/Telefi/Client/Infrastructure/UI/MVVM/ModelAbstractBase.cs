/*
 * Base model for view models. It keeps three string collections for required properties (all,
 * filled, not filled) as Caliburn model properties, plus a flag for when they are being updated.
 * It also repeats its own PropertyChanged notifications through FilteredPropertyChanged.
 * EnablePropertyChangedNotification gates that relay, so subscribers can be kept quiet during bulk
 * changes while ordinary PropertyChanged still fires.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    public abstract class ModelAbstractBase : ModelBase
    {
        // CUSTOM PROPERTIES

        public static readonly IPropertyDefinition<BindableCollection<string>> RequiredPropertiesProperty = ModelBase.Property<ModelAbstractBase, BindableCollection<string>>(x => x.RequiredProperties);

        /// <summary>
        /// The filled and not-filled lists are plain collections of property names. This class
        /// creates them empty and never moves names between them itself.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<string>> RequiredPropertiesFilledProperty = ModelBase.Property<ModelAbstractBase, BindableCollection<string>>(x => x.RequiredPropertiesFilled);

        public static readonly IPropertyDefinition<BindableCollection<string>> RequiredPropertiesNotFilledProperty = ModelBase.Property<ModelAbstractBase, BindableCollection<string>>(x => x.RequiredPropertiesNotFilled);

        /// <summary>
        /// A flag for when the required-property lists are being updated. Nothing in this class
        /// reads or sets it.
        /// </summary>
        public static readonly IPropertyDefinition<bool> IsUpDatingRequiredPropertiesProperty = ModelBase.Property<ModelAbstractBase, bool>(x => x.IsUpDatingRequiredProperties);

        // PROPERTIES

        public bool EnablePropertyChangedNotification { get; set; }

        /// <summary>
        /// False if the not-filled list is null. True when it is empty, which is the case just
        /// after construction until names are added.
        /// </summary>
        public bool IsAllRequiredPropertiesFilled => RequiredPropertiesNotFilled != null && RequiredPropertiesNotFilled.Count == 0;

        public bool IsUpDatingRequiredProperties
        {
            get { return GetValue<bool>(IsUpDatingRequiredPropertiesProperty); }
            set { SetValue<bool>(IsUpDatingRequiredPropertiesProperty, value); }
        }

        public BindableCollection<string> RequiredProperties
        {
            get { return GetValue<BindableCollection<string>>(RequiredPropertiesProperty); }
            protected set { SetValue<BindableCollection<string>>(RequiredPropertiesProperty, value); }
        }

        public BindableCollection<string> RequiredPropertiesFilled
        {
            get { return GetValue<BindableCollection<string>>(RequiredPropertiesFilledProperty); }
            protected set { SetValue<BindableCollection<string>>(RequiredPropertiesFilledProperty, value); }
        }

        public BindableCollection<string> RequiredPropertiesNotFilled
        {
            get { return GetValue<BindableCollection<string>>(RequiredPropertiesNotFilledProperty); }
            protected set { SetValue<BindableCollection<string>>(RequiredPropertiesNotFilledProperty, value); }
        }

        // EVENTS

        public event EventHandler<PropertyChangedEventArgs> FilteredPropertyChanged;

        // CONSTRUCTORS

        protected ModelAbstractBase()
        {            
            // Subscribing to its own PropertyChanged is what feeds FilteredPropertyChanged.
            // Relaying starts enabled.
            this.PropertyChanged += ModelAbstractBase_PropertyChanged;
            this.EnablePropertyChangedNotification = true;

            // Creating the collections here means the getters return non-null values from the
            // start, so IsAllRequiredPropertiesFilled can use them right away.
            RequiredProperties = new BindableCollection<string>();
            RequiredPropertiesFilled = new BindableCollection<string>();
            RequiredPropertiesNotFilled = new BindableCollection<string>();
        }

        // PRIVATES

        private void ModelAbstractBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When relaying is turned off, the change is dropped for FilteredPropertyChanged
            // subscribers only. It is not queued for later.
            if (!this.EnablePropertyChangedNotification)
                return;

            this.OnFilteredPropertyChanged(e);
        }

        /// <summary>
        /// Protected, so derived classes can raise FilteredPropertyChanged directly, even while
        /// EnablePropertyChangedNotification is false.
        /// </summary>
        protected void OnFilteredPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.FilteredPropertyChanged != null)
                this.FilteredPropertyChanged.Invoke(this, e);
        }
        
    }
}
