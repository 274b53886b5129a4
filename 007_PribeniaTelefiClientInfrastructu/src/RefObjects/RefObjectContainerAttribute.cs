/*
 * Marker attribute for classes, one per class, inherited by subclasses, carrying no data.
 */
namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
    using System;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class RefObjectContainerAttribute : Attribute
    {
    }
}
