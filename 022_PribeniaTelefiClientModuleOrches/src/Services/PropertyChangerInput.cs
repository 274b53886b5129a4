/*
 * Collects property changes for a request, each pairing an expression that selects a property of
 * IDemande with a value. The pairs are stored in an expression container and handed back in the
 * container's enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    [DebuggerDisplay("PropertyChangerInput[Count='{Count}']")]
    public class PropertyChangerInput
    {
        private readonly ExpressionPropertyMultiTypeContainer<Object> Container = new ExpressionPropertyMultiTypeContainer<object>();

        public int Count
        {
            get { return Container.Count; }
        }

        public void AddPropertyChange(Expression<Func<IDemande, Object>> expression, Object valeur)
        {
            Container.Add(expression, valeur);
        }

        public IEnumerable<KeyValuePair<Expression<Func<IDemande, Object>>, Object>> EnumeratePropertyChange()
        {
            // Because this is an iterator, the container is only enumerated when the caller starts
            // iterating, not when EnumeratePropertyChange is called.
            foreach (var keyValuePair in Container.GetEnumerator<IDemande>())
            {
                yield return keyValuePair;
            }
        }
    }
}
