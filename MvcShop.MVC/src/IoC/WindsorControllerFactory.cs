/*
 * An MVC controller factory that builds controllers from a Castle Windsor container, so
 * constructor dependencies such as repositories and services are injected. Creation resolves the
 * requested type from the container. Release disposes the controller and then hands it back to
 * Windsor so the container can drop its reference. The container is required at construction and
 * is used for both steps.
 */
using System;
using System.Diagnostics;
using System.Web.Mvc;
using System.Web.Routing;
using Castle.Windsor;

namespace MvcShop.MVC.IoC
{
    /// <summary>
    /// The WindsorControllerFactory.
    /// </summary>
	[DebuggerStepThrough]
	public class WindsorControllerFactory : DefaultControllerFactory
	{
		private IWindsorContainer _container;

        /// <summary>
        /// 初始化WindsorControllerFactory
        /// </summary>
		public WindsorControllerFactory(IWindsorContainer container)
		{
			// Failing at construction stops a missing container from surfacing later as a null
			// reference during request handling.
			if(container == null)
			{
				throw new ArgumentNullException("container");
			}

			_container = container;
		}

        private IWindsorContainer Container
        {
            set { _container = value; }
        }
		
		#region DefaultControllerFactory

        /// <summary>
        /// 默认的Controller工厂实例
        /// </summary>
        /// <returns>返回IController对象</returns>
		protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
		{
			if(controllerType == null)
			{
				// No controller type was matched for the route, so the default factory's handling
				// is kept.
				return base.GetControllerInstance(requestContext, controllerType);
			} 
		    	
         // Every controller type must be registered in the container, because resolution is done
         // only through it.
         return _container.Resolve(controllerType) as IController;
        }

        /// <summary>
        /// 释放Controller对象
        /// </summary>
        /// <param name="controller">IController对象</param>
        public override void ReleaseController(IController controller)
        {            
			IDisposable disposable = controller as IDisposable;
            
            if(disposable != null)
            {
                // Disposal happens before Release, so the controller's own resources are freed
                // even if the container does not dispose it.
                disposable.Dispose();
            }

		    // Without Release, Windsor can keep tracking every controller it resolved for as long
		    // as the container lives.
		    _container.Release(controller);           
        }

		#endregion
	}
}
