/*
 * Maps lambda expressions to values, grouped by the runtime type of each lambda object. The outer
 * dictionary picks a per-type ExpressionPropertyContainer, which stores and finds the lambdas
 * themselves. Adding creates the group on first use and keeps the first value for a repeated
 * lambda, and lookups return false or default(TValue) when the group or lambda is missing. The
 * non-generic class reuses this as a set of lambdas, storing each with a LambdaExpressionAdapter
 * value so that membership can also be tested by path.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.Expressions
{
    public class ExpressionPropertyMultiTypeContainer<TValue>
    {
        /// <summary>
        /// Keys are compared with TypeComparer.AssemblyQualifiedName rather than with default type
        /// equality.
        /// </summary>
        private Dictionary<Type, IExpressionPropertyContainer<TValue>> Container = new Dictionary<Type, IExpressionPropertyContainer<TValue>>(TypeComparer.AssemblyQualifiedName);

        /// <summary>
        /// Sums the entries of every group; with no groups the count is zero.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                if (Container.Count == 0)
                {
                    return count;
                }
                foreach (var container in Container.Values)
                {
                    count += container.Count;
                }
                return count;
            }
        }

        public void Add(LambdaExpression expression, TValue value)
        {
            if (expression == null)
            {
                return;
            }

            // Both overloads key by the lambda's runtime type, so lambdas built for Func<T,
            // object> with different T go into different groups.
            Add(expression.GetType(), expression, value);
        }

        public void Add<T>(Expression<Func<T, object>> expression, TValue value)
        {
            if (expression == null)
            {
                return;
            }

            Add(expression.GetType(), expression, value);
        }

        public bool ContainsKey<T>(Expression<Func<T, object>> expression)
        {
            TValue value;
            return TryGetValue<T>(expression, out value);
        }

        /// <summary>
        /// Scans every group in turn and stops at the first match.
        /// </summary>
        public bool ContainsValue(TValue value)
        {
            foreach (var container in Container.Values)
            {
                if (container.ContainsValue(value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A missing lambda and one stored with default(TValue) both return default(TValue); use
        /// TryGetValue to tell them apart.
        /// </summary>
        public TValue Get<T>(Expression<Func<T, object>> expression)
        {
            TValue value;
            TryGetValue<T>(expression, out value);
            return value;
        }

        public IEnumerable<KeyValuePair<Expression<Func<T, object>>, TValue>> GetEnumerator<T>()
        {
            // Every container whose lambda type is an Expression<Func<T, object>>: the runtime may
            // build lambdas as subclasses of it (Mono does). When there is none, the sequence is empty.
            foreach (var container in Container.Values)
            {
                foreach (var item in container.GetEnumerator<T>())
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// A null lambda, or one whose runtime type has no group, yields false with the value left
        /// at default.
        /// </summary>
        public bool TryGetValue<T>(Expression<Func<T, object>> expression, out TValue value)
        {
            value = default(TValue);
            if (expression == null)
            {
                return false;
            }
            IExpressionPropertyContainer<TValue> container;
            if (!TryGetContainer(expression.GetType(), out container))
            {
                return false;
            }
            return container.TryGetValue<T>(expression, out value);
        }

        private void Add(Type type, LambdaExpression expression, TValue value)
        {
            if (!Container.ContainsKey(type))
            {
                // The new group is given the lambda type it holds, which equals the key in both
                // callers.
                Container.Add(type, new ExpressionPropertyContainer<TValue>(expression.GetType()));
            }
            // A lambda that the group already reports as present is ignored, so the first value
            // added stays.
            if (Container[type].ContainsKey(expression))
            {
                return;
            }
            Container[type].Add(expression, value);
        }

        private bool TryGetContainer(Type type, out IExpressionPropertyContainer<TValue> container)
        {
            container = null;
            if (!Container.ContainsKey(type))
            {
                return false;
            }
            container = Container[type];
            return true;
        }
    }

    public class ExpressionPropertyMultiTypeContainer
    {
        private ExpressionPropertyMultiTypeContainer<LambdaExpressionAdapter> Container = new ExpressionPropertyMultiTypeContainer<LambdaExpressionAdapter>();

        public int Count
        {
            get
            {
                return Container.Count;
            }
        }

        public void Add<T>(Expression<Func<T, object>> expression)
        {
            // Each lambda is stored with an adapter of itself as its value, which
            // Contains(LambdaExpression) compares against.
            Container.Add<T>(expression, new LambdaExpressionAdapter(expression));
        }

        public bool Contains<T>(Expression<Func<T, object>> expression)
        {
            return Container.ContainsKey<T>(expression);
        }

        public bool Contains(LambdaExpression expression)
        {
            return Container.ContainsValue(new LambdaExpressionAdapter(expression));
        }
    }
}
