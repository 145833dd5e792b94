/*
 * Builds a MEF-based configuration with one exported type and checks that the resulting service
 * locator hands out that export. The request is made through the contract interface named in the
 * Export attribute, so Greeter is found only by way of IGreeter.
 */
using System.Composition;
using Evdavex.DependencyInjection;
using Evdavex.DependencyInjection.Mef;
using Xunit;

namespace Evdavex.Tests.Foundation
{
    public interface IGreeter { string Greet(); }

    [Export(typeof(IGreeter))]
    public class Greeter : IGreeter { public string Greet() => "hello"; }

    public class DependencyInjectionTests
    {
        [Fact]
        public void ServiceLocatorResolvesAnExport()
        {
            var locator = DependencyInjectionConfiguration.CreateConfiguration()
                .AddType(typeof(Greeter))
                .AddDefaultServiceLocatorExport()
                .CreateServiceLocator();

            Assert.Equal("hello", locator.GetInstance<IGreeter>().Greet());
        }
    }
}
