// Stand-in for the Telefi business server: reads the plain XML of its data file into the project's business objects.
namespace ServeurTelefi
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    /// <summary>
    /// An element is an object of the expected type (or of the type its "type" attribute names):
    /// each attribute sets the property of that name; a child element named after a property sets
    /// that property (a list property takes one child element per item).
    /// </summary>
    public static class LecteurDonnees
    {
        private const BindingFlags Membres = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Lire(XElement element, Type type)
        {
            var nomType = (string)element.Attribute("type");
            if (nomType != null)
            {
                type = ResoudreType(nomType, type);
            }

            if (EstSimple(type))
            {
                return Convertir(element.Value, type);
            }

            var typeElement = TypeElementListe(type);
            if (typeElement != null)
            {
                var liste = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(typeElement));
                foreach (var enfant in element.Elements())
                {
                    liste.Add(Lire(enfant, typeElement));
                }
                return liste;
            }

            // A business object without a parameterless constructor (AgentSG) is made as the data-contract
            // serializer makes it, without running a constructor.
            var objet = type.GetConstructor(Membres, null, Type.EmptyTypes, null) != null
                            ? Activator.CreateInstance(type, true)
                            : System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            foreach (var attribut in element.Attributes())
            {
                var nom = attribut.Name.LocalName;
                if (nom == "type" || attribut.IsNamespaceDeclaration)
                {
                    continue;
                }
                var propriete = Propriete(type, nom);
                propriete.SetValue(objet, Convertir(attribut.Value, propriete.PropertyType), null);
            }
            foreach (var enfant in element.Elements())
            {
                var propriete = Propriete(type, enfant.Name.LocalName);
                propriete.SetValue(objet, Lire(enfant, propriete.PropertyType), null);
            }
            return objet;
        }

        public static List<T> LireListe<T>(XElement conteneur)
        {
            return conteneur == null
                       ? new List<T>()
                       : conteneur.Elements().Select(e => (T)Lire(e, typeof(T))).ToList();
        }

        public static Type TypeElementListe(Type type)
        {
            if (type.IsGenericType
                && (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(IList<>)
                    || type.GetGenericTypeDefinition() == typeof(ICollection<>) || type.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
            {
                return type.GetGenericArguments()[0];
            }
            return null;
        }

        private static PropertyInfo Propriete(Type type, string nom)
        {
            var propriete = type.GetProperties(Membres).Where(p => p.Name == nom && p.CanWrite)
                                .OrderBy(p => p.DeclaringType == type ? 0 : 1).FirstOrDefault();
            if (propriete == null)
            {
                throw new InvalidOperationException(string.Format("Fichier de données : {0} n'a pas de propriété modifiable {1}.", type.FullName, nom));
            }
            return propriete;
        }

        private static Type ResoudreType(string nom, Type attendu)
        {
            var type = attendu.Assembly.GetType(nom)
                       ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(nom)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new InvalidOperationException("Fichier de données : type inconnu " + nom);
            }
            return type;
        }

        private static bool EstSimple(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }

        public static object Convertir(string valeur, Type type)
        {
            var sousJacent = Nullable.GetUnderlyingType(type);
            if (sousJacent != null)
            {
                if (string.IsNullOrEmpty(valeur))
                {
                    return null;
                }
                type = sousJacent;
            }
            if (type == typeof(string))
            {
                return valeur;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, valeur);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(valeur, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Guid))
            {
                return Guid.Parse(valeur);
            }
            return Convert.ChangeType(valeur, type, CultureInfo.InvariantCulture);
        }
    }
}
