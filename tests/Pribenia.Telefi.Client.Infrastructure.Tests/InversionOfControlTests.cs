using Castle.Windsor;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Xunit;

namespace Pribenia.Telefi.Client.Infrastructure.Tests
{
    public interface ICalculateurDeTest { }
    public interface IAutreServiceDeTest { }
    public interface IServiceNommeDeTest { }

    // Declared with a type: registered under that type and its own, one instance per resolution.
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Self, typeof(ICalculateurDeTest))]
    public class CalculateurDeTest : ICalculateurDeTest { }

    // No type given: its own type and its last Pribenia.Telefi interface, one shared instance.
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.AllInterfaces)]
    public class AutreServiceDeTest : IAutreServiceDeTest { }

    // Named argument form.
    [InversionOfControlComponent(LifeCycle = ComponentLifeCycle.Dependent, Type = typeof(IServiceNommeDeTest))]
    public class ServiceNommeDeTest : IServiceNommeDeTest { }

    public class InversionOfControlTests
    {
        [Fact]
        public void LesComposantsDeclaresSontEnregistresEtResolusSelonLeurCycleDeVieEtLeurTypeDeService()
        {
            using (var container = new WindsorContainer())
            {
                // The way the application container does it: discovery over the assemblies beside this one.
                container.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();

                var calculateur = container.Resolve<ICalculateurDeTest>();
                Assert.IsType<CalculateurDeTest>(calculateur);
                Assert.NotSame(calculateur, container.Resolve<ICalculateurDeTest>());
                Assert.IsType<CalculateurDeTest>(container.Resolve<CalculateurDeTest>());

                var autre = container.Resolve<IAutreServiceDeTest>();
                Assert.Same(autre, container.Resolve<IAutreServiceDeTest>());
                Assert.Same(autre, container.Resolve<AutreServiceDeTest>());

                var nomme = container.Resolve<IServiceNommeDeTest>();
                Assert.IsType<ServiceNommeDeTest>(nomme);
                Assert.NotSame(nomme, container.Resolve<IServiceNommeDeTest>());
            }
        }
    }
}
