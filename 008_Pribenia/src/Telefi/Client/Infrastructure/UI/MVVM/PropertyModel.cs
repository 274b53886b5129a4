/*
 * Holds one mapped value with its required and filled flags, so a view can bind to all three. Each
 * property is stored through a static Caliburn property definition and read or written with
 * GetValue and SetValue, with no backing field.
 */
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    public sealed class PropertyModel : ModelBase
    {
        /// <summary>
        /// Static, so one definition is created per type and shared by every instance; the lambda
        /// only says which property it describes.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsRequiredProperty = ModelBase.Property<PropertyModel, bool>(p => p.IsRequired);
        public bool IsRequired 
        {
            get { return GetValue<bool>(IsRequiredProperty); }
            set { SetValue<bool>(IsRequiredProperty, value); }  
        }

        private static readonly IPropertyDefinition<bool> IsRequiredAndFilledProperty = ModelBase.Property<PropertyModel, bool>(p => p.IsRequiredAndFilled);
        public bool IsRequiredAndFilled 
        {
            get { return GetValue<bool>(IsRequiredAndFilledProperty); }
            set { SetValue<bool>(IsRequiredAndFilledProperty, value); }
        }

        /// <summary>
        /// Untyped because the extraction base class copies whatever the mapped context property
        /// holds into it, with no converter in that path.
        /// </summary>
        private static readonly IPropertyDefinition<object> ValueProperty = ModelBase.Property<PropertyModel, object>(p => p.Value);
        public object Value
        {
            get { return GetValue<object>(ValueProperty); }
            set { SetValue<object>(ValueProperty, value); }
        }
    }
}
