// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Finds the view type of a view model by name: namespace part "ViewModels" becomes "Views" and
    /// the suffix "ViewModel" becomes "View" (A.ViewModels.B.XViewModel: A.Views.B.XView), searched
    /// in the view model's assembly and the given ones (views may live in another assembly).
    /// Plain class: runs without WPF.
    /// </summary>
    public class ViewLocator
    {
        private readonly List<Assembly> assemblies;
        private Dictionary<string, Type> typesByName;

        public ViewLocator(IEnumerable<Assembly> assemblies)
        {
            this.assemblies = (assemblies ?? Enumerable.Empty<Assembly>()).Where(a => a != null).Distinct().ToList();
        }

        public Type LocateViewType(Type viewModelType)
        {
            if (viewModelType == null) throw new ArgumentNullException("viewModelType");

            foreach (var name in CandidateNames(viewModelType))
            {
                var type = viewModelType.Assembly.GetType(name, false);
                if (type != null)
                    return type;
                Type found;
                if (TypesByName().TryGetValue(name, out found))
                    return found;
            }
            return null;
        }

        private static IEnumerable<string> CandidateNames(Type viewModelType)
        {
            for (var type = viewModelType; type != null && type != typeof(object); type = type.BaseType)
            {
                var name = type.FullName;
                if (name == null)
                    continue;
                if (type.IsGenericType)
                    name = name.Substring(0, name.IndexOf('`'));
                var viewName = name.Replace(".ViewModels.", ".Views.");
                if (viewName.EndsWith("ViewModel", StringComparison.Ordinal))
                    yield return viewName.Substring(0, viewName.Length - "Model".Length);
                else if (viewName.EndsWith("Model", StringComparison.Ordinal))
                    yield return viewName.Substring(0, viewName.Length - "Model".Length) + "View";
            }
        }

        private Dictionary<string, Type> TypesByName()
        {
            if (typesByName != null)
                return typesByName;

            var map = new Dictionary<string, Type>();
            foreach (var assembly in assemblies)
            {
                IEnumerable<Type> types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null);
                }
                foreach (var type in types.Where(t => t.FullName != null && t.FullName.EndsWith("View", StringComparison.Ordinal)))
                {
                    if (!map.ContainsKey(type.FullName))
                        map[type.FullName] = type;
                }
            }
            return typesByName = map;
        }
    }
}
