// Stand-in for the VS2010 accessor base classes BaseShadow and ShadowingAttribute
// (Microsoft.VisualStudio.QualityTools.UnitTestFramework), with the members the accessors in MvcShop.MVC_Accessor call.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Names the private member (or type) an accessor member stands for: "Name@argumentCount".
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ShadowingAttribute : Attribute
    {
        public ShadowingAttribute(string shadowing)
        {
            Shadowing = shadowing;
        }

        public string Shadowing { get; private set; }
    }

    /// <summary>
    /// Base of every accessor: holds the PrivateObject through which the accessor reaches its target.
    /// </summary>
    public abstract class BaseShadow
    {
        protected PrivateObject m_privateObject;

        protected BaseShadow(PrivateObject privateObject)
        {
            m_privateObject = privateObject;
        }

        public object Target
        {
            get { return m_privateObject.Target; }
        }

        /// <summary>
        /// Maps an accessor type to the type it shadows (its static ShadowedType); any other type maps to itself.
        /// </summary>
        protected static Type GetTargetType(Type type)
        {
            if (!type.IsSubclassOf(typeof(BaseShadow)))
                return type;
            return ((PrivateType)type.GetProperty("ShadowedType").GetValue(null, null)).ReferencedType;
        }
    }
}
