/*
 * Gives tests reflective access to the non-public members of CategoriseManageController, which is
 * loaded by name from the MvcShop.MVC assembly. The static constructor builds one shared
 * PrivateType. AttachShadow wraps a live controller in a PrivateObject bound to that type, and
 * every property and method below forwards through that PrivateObject by member name. Field
 * accessors read and write the controller's private repository and criteria fields, so a test can
 * replace them before calling an action. Method accessors pass an explicit parameter-type array to
 * pick the overload, then cast the boxed result to the declared return type.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MvcShop.MVC.Areas.Admin.Controllers;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using System;
using System.Web.Mvc;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    ///CategoriseManageController 的本机垫片。
    ///</summary>
    [ShadowingAttribute("MvcShop.MVC.Areas.Admin.Controllers.CategoriseManageController")]
    public class CategoriseManageController_Accessor : BaseShadow
    {
        #region 本机构造函数
        /// <summary>
        ///初始化 CategoriseManageController_Accessor 类的新实例。
        ///</summary>
        public CategoriseManageController_Accessor(PrivateObject a) :
                base(a)
        {
        }
        #endregion
        #region 本机静态访问器
        /// <summary>
        ///获取本机类型的辅助类。
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Exposes the cached PrivateType so a test can reach static members or build further
            // PrivateObject wrappers for the same target type.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Shared by every instance of this accessor; the static constructor sets it once and
        /// AttachShadow reads it.
        /// </summary>
        protected static PrivateType m_privateType;

        static CategoriseManageController_Accessor()
        {
            // Resolves the target type from its assembly display name and full type name when this
            // class is first used. If that lookup fails, the type initializer fails and none of
            // this accessor's members can be used.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Areas.Admin.Controllers.CategoriseManageController");
        }

        /// <summary>
        /// 定义从其到目标类型的显式转换
        /// </summary>
        /// <param name="a">CategoriseManageController 实例将被转换到的实例</param>
        public static CategoriseManageController_Accessor AttachShadow(object a)
        {
            // Binds the given controller to the cached type, so later field and method lookups
            // resolve against CategoriseManageController.
            return new CategoriseManageController_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion
        #region 字段访问器

        /// <summary>
        ///获取或设置用于 _categoryReopsitory 的测试访问器
        ///</summary>
        [ShadowingAttribute("_categoryReopsitory")]
        public ICategoryRepository<Category> _categoryReopsitory
        {
            get
            {
                // Reads the private field by name through reflection; the value stays boxed as
                // object until it is cast below.
                object fieldValue = m_privateObject.GetField("_categoryReopsitory");
                Type fieldType = typeof(ICategoryRepository<Category>);
                // When the declared field type derives from BaseShadow, the raw value is wrapped
                // through that type's static AttachShadow so the caller gets an accessor.
                // Otherwise the field value is cast and returned directly.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    return (ICategoryRepository<Category>)fieldType.GetMethod("AttachShadow").Invoke(null, new Object[] { fieldValue });
                }
                return (ICategoryRepository<Category>)fieldValue;
            }
            set
            {
                // Writes straight into the controller's private field, so a test can put in its
                // own repository before invoking an action.
                m_privateObject.SetField("_categoryReopsitory", value);
            }
        }

        /// <summary>
        ///获取或设置用于 _criteria 的测试访问器
        ///</summary>
        [ShadowingAttribute("_criteria")]
        public ICriteria _criteria
        {
            get
            {
                // A null field comes back as null, because casting a null reference to an
                // interface type succeeds.
                return (ICriteria)m_privateObject.GetField("_criteria");
            }
            set
            {
                m_privateObject.SetField("_criteria", value);
            }
        }

        #endregion
        #region 方法访问器
        /// <summary>
        ///ManageCategory 的测试访问器
        ///</summary>
        [ShadowingAttribute("ManageCategory@0")]
        public ActionResult ManageCategory()
        {
            // An empty type array selects the parameterless ManageCategory overload.
            Type[] types = new Type[] { };
            object[] args = new object[] { };
            // m_privateObject is inherited from BaseShadow. Invoke finds the method by name and
            // exact parameter types, and the boxed return value is cast to ActionResult.
            return (ActionResult)m_privateObject.Invoke("ManageCategory", types, args);
        }
        /// <summary>
        ///Edit 的测试访问器
        ///</summary>
        [ShadowingAttribute("Edit@1")]
        public ActionResult Edit(int id)
        {
            // The int type array picks Edit(int) rather than Edit(Category). Both accessors carry
            // the tag Edit@1, so only the type array tells them apart.
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            return (ActionResult)m_privateObject.Invoke("Edit", types, args);
        }
        /// <summary>
        ///Edit 的测试访问器
        ///</summary>
        [ShadowingAttribute("Edit@1")]
        public ActionResult Edit(Category category)
        {
            // typeof(Category) is given explicitly so the overload still resolves when category is
            // null, where the argument alone would carry no type.
            Type[] types = new Type[] { typeof(Category) };
            object[] args = new object[] { category };
            return (ActionResult)m_privateObject.Invoke("Edit", types, args);
        }
        /// <summary>
        ///MoveUp 的测试访问器
        ///</summary>
        [ShadowingAttribute("MoveUp@1")]
        public ActionResult MoveUp(int id)
        {
            // Uses the same single-int pattern as Edit(int), with the id boxed into the argument
            // array.
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            return (ActionResult)m_privateObject.Invoke("MoveUp", types, args);
        }
        /// <summary>
        ///MoveDown 的测试访问器
        ///</summary>
        [ShadowingAttribute("MoveDown@1")]
        public ActionResult MoveDown(int id)
        {
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            return (ActionResult)m_privateObject.Invoke("MoveDown", types, args);
        }
        /// <summary>
        ///CreateNew 的测试访问器
        ///</summary>
        [ShadowingAttribute("CreateNew@0")]
        public ActionResult CreateNew()
        {
            Type[] types = new Type[] { };
            object[] args = new object[] { };
            // With no types and no arguments, this reaches the parameterless CreateNew, not the
            // Category overload below.
            return (ActionResult)m_privateObject.Invoke("CreateNew", types, args);
        }
        /// <summary>
        ///CreateNew 的测试访问器
        ///</summary>
        [ShadowingAttribute("CreateNew@1")]
        public ActionResult CreateNew(Category category)
        {
            // Passing typeof(Category) selects the one-argument CreateNew; an empty array would
            // call the parameterless overload above instead.
            Type[] types = new Type[] { typeof(Category) };
            object[] args = new object[] { category };
            return (ActionResult)m_privateObject.Invoke("CreateNew", types, args);
        }
        /// <summary>
        ///Delete 的测试访问器
        ///</summary>
        [ShadowingAttribute("Delete@1")]
        public ActionResult Delete(int id)
        {
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            return (ActionResult)m_privateObject.Invoke("Delete", types, args);
        }
        /// <summary>
        ///GetCategoryJson 的测试访问器
        ///</summary>
        [ShadowingAttribute("GetCategoryJson@1")]
        public ActionResult GetCategoryJson(int id)
        {
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            // The cast holds only if the target's return value is an ActionResult; any other
            // object would throw InvalidCastException here.
            return (ActionResult)m_privateObject.Invoke("GetCategoryJson", types, args);
        }
        /// <summary>
        ///EditCategoryView 的测试访问器
        ///</summary>
        [ShadowingAttribute("EditCategoryView@1")]
        public ProductsViewData EditCategoryView(Category category)
        {
            Type[] types = new Type[] { typeof(Category) };
            object[] args = new object[] { category };
            // This casts to ProductsViewData, the return type declared here, rather than to
            // ActionResult like the action accessors.
            return (ProductsViewData)m_privateObject.Invoke("EditCategoryView", types, args);
        }
        /// <summary>
        ///Del 的测试访问器
        ///</summary>
        [ShadowingAttribute("Del@1")]
        public void Del(int id)
        {
            Type[] types = new Type[] { typeof(int) };
            object[] args = new object[] { id };
            // Del has no return value, so the null that Invoke gives back is discarded.
            m_privateObject.Invoke("Del", types, args);
        }
        #endregion
    }
}
