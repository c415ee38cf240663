/*
 * Gives tests reflective access to AdService in MvcShop.MVC: its two string-returning methods that
 * take a site URL, and its private fields holding Ads and AdPosition collections, an IMsCache
 * object and two strings. It also implements IAdService_Accessor, so it can be used wherever that
 * accessor interface is expected. The service type is resolved once in the static constructor.
 * Each accessor instance wraps one service instance, and every instance member reads, writes or
 * invokes on that same object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.Models;

namespace MvcShop.MVC.Services
{
    /// <summary>
    ///MvcShop.MVC.Services.AdService 的访问器
    ///</summary>
[ShadowingAttribute("MvcShop.MVC.Services.AdService")]
    public class AdService_Accessor : BaseShadow, IAdService_Accessor
    {
        protected static PrivateType m_privateType;
        
        static AdService_Accessor() {
            // Runs once before first use; a failed lookup surfaces as TypeInitializationException
            // on every use of this class.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.AdService");
        }
        
        public AdService_Accessor(PrivateObject a) : 
                base(a) {
        }

	public static PrivateType ShadowedType {
            get {
                return m_privateType ;
            }
        }

	public static AdService_Accessor AttachShadow(object a)
        {
            return new AdService_Accessor(new PrivateObject(a, m_privateType));
        }
	
        /// <summary>
        ///GetSingleAdHtmlContent 的访问器
        ///</summary>
	[ShadowingAttribute("GetSingleAdHtmlContent@1")]
        public string GetSingleAdHtmlContent(string siteUrl)
        {
        	// The string type keeps the one-parameter GetSingleAdHtmlContent selected even when
        	// siteUrl is null.
        	Type[] types = new Type[1];
        	object[] arguments = new object[1];
        	types[0] = (typeof(string));
        	arguments[0] = siteUrl;
            return (string)(m_privateObject.Invoke("GetSingleAdHtmlContent", types, arguments));
        }
        
        /// <summary>
        ///GetListAdHtmlContent 的访问器
        ///</summary>
	[ShadowingAttribute("GetListAdHtmlContent@2")]
        public string GetListAdHtmlContent(string siteUrl, Nullable<int> num)
        {
        	Type[] types = new Type[2];
        	object[] arguments = new object[2];
        	types[0] = (typeof(string));
        	// The type is listed as Nullable<int> because a null num boxes to a plain null
        	// reference, and the value alone could not then identify the parameter.
        	types[1] = (typeof(Nullable<int>));
        	arguments[0] = siteUrl;
        	arguments[1] = num;
            return (string)(m_privateObject.Invoke("GetListAdHtmlContent", types, arguments));
        }

	/// <summary>
        ///_adsProvider 的访问器
        ///</summary>
	[ShadowingAttribute("_adsProvider")]
        public IEnumerable<Ads> _adsProvider {
            get {
                // The collection is returned as stored in the field, and this accessor makes no
                // copy. It is wrapped in an accessor only when the declared type derives from
                // BaseShadow.
                object ret = m_privateObject.GetField("_adsProvider") ;
                Type fieldType = typeof(IEnumerable<Ads>);
                if (fieldType.IsSubclassOf((typeof(BaseShadow))))
                {
                    MethodInfo m = fieldType.GetMethod("AttachShadow");
                    return (IEnumerable<Ads>)(m.Invoke(null, new object[] { ret }));
                }
                return (IEnumerable<Ads>)ret;
                
            }
            // Assigning a collection replaces the field in the wrapped service, so a test controls
            // which Ads the instance holds.
            set { m_privateObject.SetField("_adsProvider", value); 
            }
        }

	/// <summary>
        ///_adPProvider 的访问器
        ///</summary>
	[ShadowingAttribute("_adPProvider")]
        public IEnumerable<AdPosition> _adPProvider {
            get {
                // Same read-then-wrap steps as _adsProvider, applied to the AdPosition collection.
                object ret = m_privateObject.GetField("_adPProvider") ;
                Type fieldType = typeof(IEnumerable<AdPosition>);
                if (fieldType.IsSubclassOf((typeof(BaseShadow))))
                {
                    MethodInfo m = fieldType.GetMethod("AttachShadow");
                    return (IEnumerable<AdPosition>)(m.Invoke(null, new object[] { ret }));
                }
                return (IEnumerable<AdPosition>)ret;
                
            }
            set { m_privateObject.SetField("_adPProvider", value); 
            }
        }

	/// <summary>
        ///_msCache 的访问器
        ///</summary>
	[ShadowingAttribute("_msCache")]
        public MvcShop.Core.Architecture.Cache.IMsCache _msCache {
            // Reads or replaces the IMsCache object stored in the wrapped service's field.
            get { return (MvcShop.Core.Architecture.Cache.IMsCache)m_privateObject.GetField("_msCache"); }
            set { m_privateObject.SetField("_msCache", value); }
        }

	/// <summary>
        ///_mark 的访问器
        ///</summary>
	[ShadowingAttribute("_mark")]
        public string _mark {
            // A plain string field read and written directly; a null field value is returned as
            // null.
            get { return (string)m_privateObject.GetField("_mark"); }
            set { m_privateObject.SetField("_mark", value); }
        }

	/// <summary>
        ///_type 的访问器
        ///</summary>
	[ShadowingAttribute("_type")]
        public string _type {
            // Same direct string field access as _mark.
            get { return (string)m_privateObject.GetField("_type"); }
            set { m_privateObject.SetField("_type", value); }
        }

            }
}
