using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Client.Infrastructure.DataAccess.LocalPersisters
{
    /// <summary>
    /// Limite les types que les sérialiseurs du stockage local recréent à ceux que le programme y enregistre :
    /// les types de ses assemblies (Pribenia.*) et les types du framework qu'ils contiennent.
    /// </summary>
    internal sealed class LocalPersisterSerializationBinder : SerializationBinder
    {
        #region Fields

        public static readonly LocalPersisterSerializationBinder Instance = new LocalPersisterSerializationBinder();

        /// <summary>
        /// Nom que le NetDataContractSerializer écrit pour mscorlib.
        /// </summary>
        private const string MSCORLIB = "0";

        /// <summary>
        /// Types du framework que les objets enregistrés nomment, outre les types primitifs et les tableaux.
        /// </summary>
        private static readonly HashSet<Type> TypesDuFramework = new HashSet<Type>
        {
            typeof(string), typeof(decimal), typeof(DateTime), typeof(Guid), typeof(Nullable<>), typeof(List<>)
        };

        #endregion

        #region Methods

        public override Type BindToType(string assemblyName, string typeName)
        {
            var assembly = assemblyName == MSCORLIB ? typeof(object).Assembly : Assembly.Load(assemblyName);
            var type = assembly.GetType(typeName, true);

            if (!EstEnregistrable(type))
                throw new SerializationException(string.Format("Le type '{0}' n'est pas un type que le stockage local enregistre", type.AssemblyQualifiedName));

            return type;
        }

        private static bool EstEnregistrable(Type type)
        {
            if (type.HasElementType)
                return EstEnregistrable(type.GetElementType());

            if (type.IsConstructedGenericType)
                return EstEnregistrable(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(EstEnregistrable);

            return type.IsPrimitive || TypesDuFramework.Contains(type)
                || type.Assembly.GetName().Name.StartsWith("Pribenia.", StringComparison.Ordinal);
        }

        #endregion
    }
}
