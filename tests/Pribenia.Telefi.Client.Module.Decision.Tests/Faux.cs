/*
 * Builds interface test doubles with Castle DynamicProxy. De<T> creates a target-less proxy whose
 * one interceptor is a Faux holding the test's answers, keyed by member name. Intercept records
 * every call in Appels, then answers from that table. Otherwise an interface-typed result gets a
 * child double, made once per member name and reused. A value type gets its default, and any other
 * result is left unset. De(object) recovers the Faux behind a proxy so a test can read the calls
 * it received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;

namespace Pribenia.Telefi.Client.Module.Decision.Tests
{
    /// <summary>
    /// Doublure de test d'une interface : les membres nommés répondent ce que le test donne, les autres rendent une
    /// doublure (interface), la valeur par défaut (type valeur) ou null ; chaque appel est noté.
    /// </summary>
    internal sealed class Faux : IInterceptor
    {
        private static readonly ProxyGenerator Generateur = new ProxyGenerator();

        /// <summary>
        /// Built with ToDictionary, so two answers given for the same member name throw
        /// ArgumentException. Overloads share one name and so share one answer.
        /// </summary>
        private readonly Dictionary<string, Func<object[], object>> Reponses;
        /// <summary>
        /// Caches child doubles so that repeated reads of the same member return the same instance,
        /// and calls made on that instance stay traceable.
        /// </summary>
        private readonly Dictionary<string, object> Enfants = new Dictionary<string, object>();

        private Faux(IEnumerable<(string, Func<object[], object>)> reponses)
        {
            Reponses = reponses.ToDictionary(r => r.Item1, r => r.Item2);
        }

        public List<(string Membre, object[] Arguments)> Appels { get; } = new List<(string, object[])>();

        public static T De<T>(params (string membre, Func<object[], object> reponse)[] reponses) where T : class
        {
            return (T)Generateur.CreateInterfaceProxyWithoutTarget(typeof(T), new Faux(reponses));
        }

        /// <summary>
        /// Réponse constante d'un membre.
        /// </summary>
        public static (string, Func<object[], object>) R(string membre, object valeur) => (membre, a => valeur);

        public static Faux De(object doublure)
        {
            // Single throws unless the proxy carries exactly one interceptor, which holds for
            // proxies made by De<T>.
            return (Faux)((IProxyTargetAccessor)doublure).GetInterceptors().Single();
        }

        public IEnumerable<object[]> AppelsDe(string membre)
        {
            return Appels.Where(a => a.Membre == membre).Select(a => a.Arguments);
        }

        public void Intercept(IInvocation invocation)
        {
            // A property getter is recorded and looked up under the property's name: get_Libelle
            // becomes Libelle, so R("Libelle", x) answers the property. Setters keep their set_
            // prefix.
            string nom = invocation.Method.Name.StartsWith("get_") ? invocation.Method.Name.Substring(4) : invocation.Method.Name;
            Appels.Add((nom, invocation.Arguments));
            Type retour = invocation.Method.ReturnType;

            if (Reponses.TryGetValue(nom, out var reponse))
            {
                invocation.ReturnValue = reponse(invocation.Arguments);
            }
            else if (retour.IsInterface)
            {
                if (!Enfants.TryGetValue(nom, out var enfant))
                {
                    // The child starts with no answers, so its own members fall back to these same
                    // defaults.
                    enfant = Generateur.CreateInterfaceProxyWithoutTarget(retour, new Faux(Enumerable.Empty<(string, Func<object[], object>)>()));
                    Enfants[nom] = enfant;
                }

                invocation.ReturnValue = enfant;
            }
            else if (retour != typeof(void) && retour.IsValueType)
            {
                // A value type needs a real value here, so its default instance is created, for
                // example 0 for int or false for bool.
                invocation.ReturnValue = Activator.CreateInstance(retour);
            }
        }
    }
}
