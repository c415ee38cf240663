/*
 * Gives tests reflective access to CategoryWriter: its parameterless Write, the per-category
 * writers, the helper that writes a collection to an HtmlTextWriter, and read-only views of three
 * of its fields. Each method packs its parameter types and arguments into parallel arrays. It
 * hands them to the wrapped PrivateObject, which picks the matching overload and runs it on the
 * target instance. A test gets an accessor with AttachShadow on a real CategoryWriter, because the
 * only constructor here takes a ready PrivateObject.
 */
namespace MvcShop.MVC.HtmlHelpers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Web.Mvc;
    using MvcShop.Models;
    using System.Web.UI;
    using System.Collections.Generic;
    
    
    [ShadowingAttribute("MvcShop.MVC.HtmlHelpers.CategoryWriter")]
    public class CategoryWriter_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static CategoryWriter_Accessor() {
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.CategoryWriter");
        }
        
        public CategoryWriter_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing CategoryWriter so that the instance members below act on it.
        /// </summary>
        public static CategoryWriter_Accessor AttachShadow(object target) {
            return new CategoryWriter_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Write@0")]
        public string Write() {
            System.Type[] parameterTypes = new System.Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("Write", parameterTypes, args)));
        }
        
        [ShadowingAttribute("WriteCategories@2")]
        public void WriteCategories(System.Web.UI.HtmlTextWriter writer, System.Collections.Generic.IEnumerable<MvcShop.Models.Category> categories) {
            System.Type[] parameterTypes = new System.Type[2];
            object[] args = new object[2];
            parameterTypes[0] = typeof(System.Web.UI.HtmlTextWriter);
            // The declared types, not the runtime types of the arguments, select the method, so a
            // null writer or a null category list still finds this overload.
            parameterTypes[1] = typeof(System.Collections.Generic.IEnumerable<MvcShop.Models.Category>);
            args[0] = writer;
            args[1] = categories;
            m_privateObject.Invoke("WriteCategories", parameterTypes, args);
        }
        
        [ShadowingAttribute("WriteCategory@1")]
        public string WriteCategory(MvcShop.Models.Category category) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(MvcShop.Models.Category);
            args[0] = category;
            return ((string)(m_privateObject.Invoke("WriteCategory", parameterTypes, args)));
        }
        
        [ShadowingAttribute("WriteCategoryLink@1")]
        public string WriteCategoryLink(MvcShop.Models.Category category) {
            System.Type[] parameterTypes = new System.Type[1];
            object[] args = new object[1];
            parameterTypes[0] = typeof(MvcShop.Models.Category);
            args[0] = category;
            return ((string)(m_privateObject.Invoke("WriteCategoryLink", parameterTypes, args)));
        }
        
        [ShadowingAttribute("_rootCategory")]
        public System.Collections.Generic.IEnumerable<MvcShop.Models.Category> _rootCategory {
            get {
                // The raw field value is returned as it is, unless the declared field type derives
                // from BaseShadow. In that case the type's static AttachShadow is called with the
                // value, to wrap it in its accessor.
                object value = m_privateObject.GetField("_rootCategory");
                System.Type fieldType = typeof(System.Collections.Generic.IEnumerable<MvcShop.Models.Category>);
                if(fieldType.IsSubclassOf(typeof(Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow))) {
                    System.Reflection.MethodInfo m = fieldType.GetMethod("AttachShadow");
                    object[] parms = new object[1];
                    parms[0] = value;
                    value = m.Invoke(null, parms);
                }
                return ((System.Collections.Generic.IEnumerable<MvcShop.Models.Category>)(value));
            }
        }
        
        /// <summary>
        /// Read-only here: this field and _display are exposed through GetField with no setter, so
        /// tests can inspect them but not replace them.
        /// </summary>
        [ShadowingAttribute("_urlHelper")]
        public System.Web.Mvc.UrlHelper _urlHelper {
            get {
                return ((System.Web.Mvc.UrlHelper)(m_privateObject.GetField("_urlHelper")));
            }
        }
        
        [ShadowingAttribute("_display")]
        public CategoryDisplay _display {
            get {
                return ((CategoryDisplay)(m_privateObject.GetField("_display")));
            }
        }
    }
}
