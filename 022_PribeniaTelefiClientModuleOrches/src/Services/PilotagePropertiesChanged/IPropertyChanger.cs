/*
 * Declares a changer that lists the demande properties it supports as expressions and tries to
 * apply a value to one of them.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Contrat du service de changement de propriété.
    /// </summary>
    public interface IPropertyChanger
    {
        IEnumerable<Expression<System.Func<IDemande, object>>> GetSupportedPropertiesExpression();
        /// <summary>
        /// result is passed by ref, so an implementation can replace the PropertyChangerResult
        /// instance the caller holds.
        /// </summary>
        void TryChanging(IDemande demande, Expression<System.Func<IDemande, object>> propertyExpression, object value, ref PropertyChangerResult result);
    }
}
