/*
 * Describes one property of T by a lambda expression, together with two immutable flags about
 * whether it is required. The values are set once in the constructor and only have getters, so an
 * instance cannot change after it is built. A null expression is rejected at construction.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesPropriete[Propriete='{Propriete}' / EstObligatoire='{EstObligatoire}' / EstObligatoireEtSaisie='{EstObligatoireEtSaisie}']")]
    public class MetaDonneesPropriete<T> : IMetaDonneesPropriete<T>
    {
        /// <summary>
        /// Throws ArgumentNullException on a null expression, so Propriete is never null
        /// afterwards. Both flags are stored as given, with no check that they agree. Value-type
        /// properties boxed to object appear in the expression body wrapped in a conversion node,
        /// which callers that inspect the expression must unwrap.
        /// </summary>
        public MetaDonneesPropriete(Expression<Func<T, object>> propriete, bool estObligatoire, bool estObligatoireEtSaisie)
        {
            Propriete = propriete ?? throw new ArgumentNullException(nameof(propriete));
            EstObligatoire = estObligatoire;
            EstObligatoireEtSaisie = estObligatoireEtSaisie;
        }

        #region IMetaDonneesPropriete Membres

        public bool EstObligatoire { get; }

        public bool EstObligatoireEtSaisie { get; }

        public Expression<Func<T, object>> Propriete { get; }

        #endregion
    }
}
