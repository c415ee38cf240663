/*
 * Registers the site's components on the container passed in and returns that same instance.
 * Controllers in this assembly are registered as transient. Classes in the namespaces of
 * ProductRepository and ProductsService are registered only when their names end in Repository or
 * Service. Each of those is exposed under all of its interfaces, also as transient.
 */
using System.Web.Mvc;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using CommonServiceLocator;
using MvcShop.Core.Architecture.Cache;
using MvcShop.Core.Architecture.Configuration;
using MvcShop.Core.Architecture.Windsor;
using MvcShop.Models.Repositories;
using MvcShop.Models.Services;
using MvcShop.MVC.Services;
using MvcShop.MVC.Test;

namespace MvcShop.MVC.IOC
{
    /// <summary>
    /// Registers the site's components on the container that ShopIoc.config built. Settings for a
    /// component registered here (e.g. the parameters of "baseControllerService") may stand in
    /// ShopIoc.config as a component with the same id and no type.
    /// </summary>
    public static class AddContainer
    {
        public static IWindsorContainer ConfigureContainer(IWindsorContainer container)
        {
            container.Register(
                Classes.FromThisAssembly().BasedOn<IController>().LifestyleTransient(),
                Classes.FromAssemblyContaining<ProductRepository>().InSameNamespaceAs<ProductRepository>()
                    .If(t => t.Name.EndsWith("Repository")).WithServiceAllInterfaces().LifestyleTransient(),
                Classes.FromAssemblyContaining<ProductsService>().InSameNamespaceAs<ProductsService>()
                    .If(t => t.Name.EndsWith("Service")).WithServiceAllInterfaces().LifestyleTransient(),
                Component.For<IBaseControllerService>().ImplementedBy<BaseControllerService>().Named("baseControllerService"),
                Component.For<IMsCache>().ImplementedBy<MsCache>().Named("msCache"),
                Component.For<IConfigurationManager>().ImplementedBy<ConfigurationManagerWrapper>().Named("core"),
                Component.For<ILogFormatter>().ImplementedBy<TextFormatter>(),
                Component.For<ILog>().ImplementedBy<TextFileLog>().Named("txtLog").DependsOn(Dependency.OnValue("target", "log.txt")),
                Component.For<IServiceLocator>().Instance(new WindsorServiceLocator(container)));
            return container;
        }
    }
}
