/*
 * Exposes the generic Values<T> helper of Enums to tests by calling it as a static method through
 * the shared PrivateType, so no instance is ever needed. An argument that is itself an accessor is
 * unwrapped to its target before the call, and the result is wrapped in an accessor only when the
 * declared result type derives from BaseShadow.
 */
namespace MvcShop.MVC.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [Shadowing("MvcShop.MVC.Extension.Enums")]
    public class Enums_Accessor : BaseShadow {
        protected static PrivateType m_privateType;

        static Enums_Accessor () {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Extension.Enums");
        }

        public Enums_Accessor (PrivateObject target) : base(target) {
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        public static Enums_Accessor AttachShadow (object target) {
            return new Enums_Accessor(new PrivateObject(target, m_privateType));
        }

        [Shadowing("Values@1")]
        public static System.Collections.Generic.IEnumerable<T> Values<T> (T en) {
            object argument = en;
            // When the caller hands in an accessor, its Target is the real object the method
            // expects, so that is what gets sent.
            BaseShadow shadow = argument as BaseShadow;
            if (shadow != null) {
                argument = shadow.Target;
            }

            // The last array supplies T as the generic type argument that closes Values<T>; the
            // parameter type comes from GetTargetType applied to T.
            object result = m_privateType.InvokeStatic(
                "Values",
                new Type[] { GetTargetType(typeof(T)) },
                new object[] { argument },
                new Type[] { typeof(T) });

            Type resultType = typeof(IEnumerable<T>);
            // Wrapping happens only for accessor result types; otherwise the raw sequence is cast
            // and returned.
            if (resultType.IsSubclassOf(typeof(BaseShadow))) {
                MethodInfo attach = resultType.GetMethod("AttachShadow");
                result = attach.Invoke(null, new object[] { result });
            }

            return (IEnumerable<T>)result;
        }
    }
}
