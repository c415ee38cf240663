/*
 * Lets tests call the static members of the non-public MvcShop.MVC.Extension.Cache class through
 * reflection. The static PrivateType resolves the target class by name once, and every member goes
 * through its InvokeStatic, so no Cache instance is needed. Properties are reached by invoking
 * their getter methods by name. The Set overloads unwrap shadow arguments and pass T as a generic
 * argument, so the target's generic method can be closed before it is called.
 */
namespace MvcShop.MVC.Extension {
    
    
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MvcShop.MVC.Extension.Cache")]
    public class Cache_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static Cache_Accessor() {
            // Uses the same string-based lookup as the other accessors, so the assembly and class
            // names must match the target exactly.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Extension.Cache");
        }
        
        public Cache_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static Cache_Accessor AttachShadow(object a) {
            return new Cache_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("InternalCache")]
        public static global::MvcShop.Core.Architecture.Cache.IMsCache InternalCache {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_InternalCache@0")]
            get {
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                // A property getter is invoked as the method the runtime creates for it,
                // get_InternalCache, with no parameters.
                return ((global::MvcShop.Core.Architecture.Cache.IMsCache)(m_privateType.InvokeStatic("get_InternalCache", types, args)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Count")]
        public static int Count {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Count@0")]
            get {
                global::System.Type[] types = new global::System.Type[0];
                object[] args = new object[0];
                // The result comes back boxed as object and is unboxed by the cast; a return value
                // that is not an int would throw InvalidCastException.
                return ((int)(m_privateType.InvokeStatic("get_Count", types, args)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Clear@0")]
        public static void Clear() {
            global::System.Type[] types = new global::System.Type[0];
            object[] args = new object[0];
            // Acts on static state held by Cache, so clearing here affects what later calls in the
            // same process see.
            m_privateType.InvokeStatic("Clear", types, args);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Contains@1")]
        public static bool Contains(string key) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // Stating string explicitly keeps the overload match working even when key is null.
            types[0] = typeof(string);
            args[0] = key;
            return ((bool)(m_privateType.InvokeStatic("Contains", types, args)));
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Set@2")]
        public static void Set<T>(string key, T value) {
            global::System.Type[] types = new global::System.Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            // GetTargetType maps a shadow accessor type to the type it shadows, so the declared
            // parameter type matches the target method's signature.
            types[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            args[0] = key;
            // A null value stays null, a BaseShadow value is replaced by the real object it wraps
            // (its Target), and any other value is passed unchanged.
            args[1] = (((object)(value)) == null)? null : (((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)!=null?(((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target:((object)(value));
            global::System.Type[] genericTypeArgs = new global::System.Type[1];
            // Supplies T as the generic type argument, so the target's generic Set is closed to a
            // concrete method before invocation.
            genericTypeArgs[0] = typeof(T);
            m_privateType.InvokeStatic("Set", types, args, genericTypeArgs);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Set@3")]
        public static void Set<T>(string key, T value, System.DateTime absoluteExpiration) {
            global::System.Type[] types = new global::System.Type[3];
            object[] args = new object[3];
            types[0] = typeof(string);
            types[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            // The third parameter type separates this overload from the TimeSpan one, since both
            // carry the key Set@3. Example: Set("k", 5, someDate) sends args ["k", 5, someDate]
            // with DateTime in types[2], so the absolute-expiration Set is chosen.
            types[2] = typeof(System.DateTime);
            args[0] = key;
            args[1] = (((object)(value)) == null)? null : (((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)!=null?(((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target:((object)(value));
            args[2] = absoluteExpiration;
            global::System.Type[] genericTypeArgs = new global::System.Type[1];
            genericTypeArgs[0] = typeof(T);
            m_privateType.InvokeStatic("Set", types, args, genericTypeArgs);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Set@3")]
        public static void Set<T>(string key, T value, System.TimeSpan slidingExpiration) {
            global::System.Type[] types = new global::System.Type[3];
            object[] args = new object[3];
            types[0] = typeof(string);
            types[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T));
            // TimeSpan in the third slot binds to the sliding-expiration Set instead of the
            // DateTime one.
            types[2] = typeof(System.TimeSpan);
            args[0] = key;
            args[1] = (((object)(value)) == null)? null : (((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)!=null?(((object)(value)) as global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow).Target:((object)(value));
            args[2] = slidingExpiration;
            global::System.Type[] genericTypeArgs = new global::System.Type[1];
            genericTypeArgs[0] = typeof(T);
            m_privateType.InvokeStatic("Set", types, args, genericTypeArgs);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Remove@1")]
        public static void Remove(string key) {
            global::System.Type[] types = new global::System.Type[1];
            object[] args = new object[1];
            // The key's type is given explicitly, so Remove binds by its one string parameter even
            // for a null key.
            types[0] = typeof(string);
            args[0] = key;
            m_privateType.InvokeStatic("Remove", types, args);
        }
    }
}
