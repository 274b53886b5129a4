using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Tests
{
    /// <summary>
    /// Test double of a service interface (the business server, the referentiel, the global context):
    /// each call is recorded, answered by the handler given for its method name, else by the
    /// return type's default value (an empty double for an interface).
    /// </summary>
    public sealed class Faux : IInterceptor
    {
        private static readonly ProxyGenerator Generateur = new ProxyGenerator();

        private readonly Dictionary<string, Func<IInvocation, object>> Reponses = new Dictionary<string, Func<IInvocation, object>>();

        private readonly Dictionary<string, object> Enfants = new Dictionary<string, object>();

        public List<KeyValuePair<string, object[]>> Appels { get; } = new List<KeyValuePair<string, object[]>>();

        public static T De<T>(out Faux faux) where T : class
        {
            faux = new Faux();
            return (T)Generateur.CreateInterfaceProxyWithoutTarget(typeof(T), faux);
        }

        public static T De<T>(params (string Methode, Func<IInvocation, object> Reponse)[] reponses) where T : class
        {
            var proxy = De<T>(out var faux);
            foreach (var r in reponses)
            {
                faux.Quand(r.Methode, r.Reponse);
            }
            return proxy;
        }

        public Faux Quand(string methode, Func<IInvocation, object> reponse)
        {
            Reponses[methode] = reponse;
            return this;
        }

        public IEnumerable<object[]> AppelsDe(string methode)
        {
            return Appels.Where(a => a.Key == methode).Select(a => a.Value);
        }

        public void Intercept(IInvocation invocation)
        {
            var nom = invocation.Method.Name;
            Appels.Add(new KeyValuePair<string, object[]>(nom, invocation.Arguments));
            if (Reponses.TryGetValue(nom, out var reponse))
            {
                invocation.ReturnValue = reponse(invocation);
            }
            else if (invocation.Method.ReturnType.IsValueType && invocation.Method.ReturnType != typeof(void))
            {
                invocation.ReturnValue = Activator.CreateInstance(invocation.Method.ReturnType);
            }
            else if (invocation.Method.ReturnType.IsInterface && invocation.Arguments.Length == 0)
            {
                // A referentiel container or a collection nobody set up: an empty double, the same on each read.
                if (!Enfants.TryGetValue(nom, out var enfant))
                {
                    Enfants[nom] = enfant = Generateur.CreateInterfaceProxyWithoutTarget(invocation.Method.ReturnType, new Faux());
                }
                invocation.ReturnValue = enfant;
            }
        }
    }
}
