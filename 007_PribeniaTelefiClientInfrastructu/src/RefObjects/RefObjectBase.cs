/*
 * Base class for reference objects identified by a comparable code and carrying a value, a string
 * code, a sort order, an active flag and a localized Text. Identity rests on Code: equality and
 * hashing use only Code, while sorting orders by Order and then by Code. Localized strings live in
 * a LocalizedPropertiesContainer built with the invariant culture from configuration, and data
 * reaches it only through the explicit IRegisterLocalizedData implementation.
 */
namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;

    [DebuggerDisplay("[Code={Code} / Value={Value} / StringCode={StringCode} / Text={Text} / Order={Order} / Active={Active}]")]
    [Serializable]
    public abstract class RefObjectBase<TKey, TValue, T> : IRefObject<TKey, TValue, T>, IEquatable<T>, IRegisterLocalizedData<T>, IComparable, IComparable<T>, IDisposable
        where T : IRefObject<TKey, TValue, T>
        where TKey : IComparable
    {
        #region Constant Static Variables

        /// <summary>
        /// Each closed generic type has its own copy, read from configuration when that type is
        /// first initialized; a missing section makes that initialization throw, surfacing as
        /// TypeInitializationException.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Object is initiliazed in static methods of class.")]
        private static readonly CultureInfo InvariantCultureInfo = Configurator.GetInvariantCultureInfoFromConfigSection();

        #endregion

        #region Variables

        private readonly LocalizedPropertiesContainer<T> _localizedPropertiesContainer;

        #endregion

        #region Constructors

        protected RefObjectBase(TKey code, TValue value, string stringCode, long order, bool active)
        {
            // The container is built before SetData and holds the data behind Text; SetData does
            // not touch it.
            _localizedPropertiesContainer = new LocalizedPropertiesContainer<T>(InvariantCultureInfo);
            SetData(code, value, stringCode, order, active);
        }

        #endregion

        #region Public Properties

        public bool Active { get; private set; }

        public TKey Code { get; private set; }

        protected LocalizedPropertiesContainer<T> LocalizedPropertiesContainer => _localizedPropertiesContainer;

        public long Order { get; private set; }

        public string StringCode { get; private set; }

        public string Text
        {
            get
            {
                // Text is not stored on the object; it is looked up in the container for the Text
                // property, so it reflects whatever localized data has been registered.
                return LocalizedPropertiesContainer.GetLocalizedString(r => r.Text);
            }
        }

        public TValue Value { get; private set; }

        #endregion

        #region Public Methods

        public virtual bool Equals(T other)
        {
            // Only Code is compared, so two objects with the same Code but different Value or
            // Order are equal.
            if (other != null && !Equals(Code, other.Code))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = 7;
                // Matches Equals by hashing only Code; for example, a Code hash of 5 gives 31 * 7
                // + 5 = 222, and a null Code gives 217.
                hashCode = (31 * hashCode) + (Equals(Code, null) ? 0 : Code.GetHashCode());
                return hashCode;
            }
        }

        public override string ToString()
        {
            return StringCode;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            // An exact runtime type match is required, so comparing a subclass instance with a
            // base instance throws ArgumentException.
            if (this.GetType() != obj.GetType())
            {
                throw new ArgumentException("obj is not the same type as this instance.");
            }

            return CompareTo((T)obj);
        }

        #endregion

        #region IComparable<T> Members

        public int CompareTo(T other)
        {
            if (other == null)
            {
                return 1;
            }

            // Order decides first: Order 1 sorts before Order 2 whatever the codes, and Code
            // breaks ties only when the Orders are equal.
            var orderCompareToValue = Order.CompareTo(other.Order);

            if (orderCompareToValue != 0)
            {
                return orderCompareToValue;
            }

            return Code.CompareTo(other.Code);
        }

        #endregion

        #region IDisposable Members

        // We dont need to dispose anything right now
        public void Dispose()
        {
        }

        #endregion

        #region IRefObject<TKey, TValue, T> Members

        /// <summary>
        /// Converts Value to S through the Cast extension; GetValueOrDefault and TryGetValue below
        /// do the same through CastOrDefault and TryCast.
        /// </summary>
        public S GetValue<[SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "1")] S>()
        {
            return Value.Cast<S>();
        }

        public S GetValueOrDefault<[SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "1")] S>(S defaultValue)
        {
            return Value.CastOrDefault<S>(defaultValue);
        }

        public bool TryGetValue<[SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "1")] S>(out S value)
        {
            return Value.TryCast<S>(out value);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The setters are private, so apart from the constructor this protected method is how
        /// subclasses replace all five stored fields.
        /// </summary>
        protected void SetData(TKey code, TValue value, string stringCode, long order, bool active)
        {
            Code = code;
            Value = value;
            StringCode = stringCode;
            Order = order;
            Active = active;
        }

        #endregion

        #region IRegisterLocalizedData<T> Members

        /// <summary>
        /// Explicit implementation: only callers holding an IRegisterLocalizedData&lt;T&gt;
        /// reference can add localized data, which is passed on unchanged to the container.
        /// </summary>
        void IRegisterLocalizedData<T>.RegisterLocalizedData(CultureInfo cultureInfo, LocalizedPropertyMetadata<T> localizedPropertyMetadata, object localizedData)
        {
            LocalizedPropertiesContainer.RegisterLocalizedData(cultureInfo, localizedPropertyMetadata, localizedData);
        }

        #endregion
    }
}
