/*
 * Represents an error entry of a reference table. The base class keeps the code, value, string
 * code, order and active flag. This type adds an error type code and builds a message from the
 * entry's text.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel {
    using System.Diagnostics.CodeAnalysis;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]

    public class ErreurLocal:RefObjectBase<string, string, IErreur>,
                                        IErreur {
        private readonly int _typeErreurCode;
        public ErreurLocal(string code, string value, string stringCode, long order, bool active, int typeErreurCode)
            : base(code, value, stringCode, order, active) {
            this._typeErreurCode = typeErreurCode;
        }
        public string Libelle {
            get {
                return this.Text;
            }
        }
        /// <summary>
        /// The error type code is exposed only to subclasses, and nothing in this class reads it.
        /// </summary>
        protected int TypeErreurCode {
            get {
                return this._typeErreurCode;
            }
        }
        /// <summary>
        /// Libelle is the base Text, so the message is that text with formatArgs substituted by the
        /// ToSafeFormat extension.
        /// </summary>
        public string GetMessage(params object[] formatArgs) {
            return this.Libelle.ToSafeFormat(formatArgs);
        }
    }
}
