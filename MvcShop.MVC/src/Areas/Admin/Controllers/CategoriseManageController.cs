/*
 * Admin pages for the category tree: listing, editing, creating, deleting, reordering among
 * siblings, and a JSON feed of a parent's children. Every action works through the injected
 * ICategoryRepository, and each write path stages changes with Update, Add or Del and persists
 * them with a single SaveChanges at the end. Posted categories are checked with
 * DataAnnotationsValidationRunner first; on errors the edit view is redisplayed with the errors in
 * ModelState under the "category" prefix. Successful writes redirect back to ManageCategory. The
 * _criteria field holds no state between actions, because each action that uses it assigns it
 * again first.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using xVal.ServerSide;

namespace MvcShop.MVC.Areas.Admin.Controllers
{
    /// <summary>
    /// 栏目管理
    /// </summary>
    public class CategoriseManageController : Controller
    {
        #region "变量声明"

        /// <summary>
        /// ICategoryRepository依赖注入栏目操作对象
        /// </summary>
        private ICategoryRepository<Category> _categoryReopsitory;

        /// <summary>
        /// 接口为标准化的构建表达式提供了协议,接口EqualCriteria使用equals操作符相对于一个指定的属性名称和一个指定的Value对其进行比对评估
        /// </summary>
        private ICriteria _criteria;

        #endregion "变量声明"

        #region "构造函数"

        /// <summary>
        /// 初始化 CategoriseManageController 实例
        /// </summary>
        /// <param name="categoryReopsitory">栏目存储库</param>
        public CategoriseManageController(ICategoryRepository<Category> categoryReopsitory)
        {
            // The repository is the only data source for every action, so its lifetime decides how
            // long staged changes live before SaveChanges.
            _categoryReopsitory = categoryReopsitory;
        }

        #endregion "构造函数"

        #region "栏目管理"

        /// <summary>
        /// 栏目管理视图
        /// </summary>
        /// <returns>视图</returns>
        public ActionResult ManageCategory()
        {
            var categories = _categoryReopsitory.FindAll();

            return View(categories);
        }

        /// <summary>
        /// 编辑栏目(ID)
        /// </summary>
        /// <param name="id">栏目ID</param>
        /// <returns>视图传回栏目实例</returns>
        [Extensions.RouteName("Admin_default")]
        public ActionResult Edit(int id)
        {
            var category = _categoryReopsitory.Find(id);

            return View(category);
        }

        /// <summary>
        /// 保存编辑栏目
        /// </summary>
        /// <param name="category">栏目实例</param>
        /// <returns>重定向栏目保存Action</returns>
        [Extensions.RouteName("Admin_default")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(Category category)
        {
            // Validation runs before any repository call, so an invalid post never stages an
            // update.
            var errors = DataAnnotationsValidationRunner.GetErrors(category);

            if (errors.Any())
            {
                // Rule violations
                new RulesException(errors).AddModelStateErrors(ModelState, "category");
                // The posted instance is sent back so the form keeps what the user typed, together
                // with the ModelState errors.
                return View(category);
            }

            // The key comes from the posted CategoryId, so the edit form must post that field
            // back.
            _categoryReopsitory.Update(category.CategoryId, category);

            _categoryReopsitory.SaveChanges();

            return this.RedirectToAction<CategoriseManageController>(c => c.ManageCategory());
        }

        /// <summary>
        /// 栏目上移
        /// </summary>
        /// <param name="id">栏目ID</param>
        /// <returns>视图result</returns>
        [Extensions.RouteName("Admin_default")]
        public ActionResult MoveUp(int id)
        {
            var category = _categoryReopsitory.Find(id);
            if (category != null)
            {
                // Takes siblings under the same ParentId whose Position is at or above the current
                // one's, which includes the category itself.
                _criteria =
                    new EqualCriteria("ParentId", category.ParentId).And(
                        new LessEqualThanCriteria("Position", category.Position));
                // Page 1 of size 2 in descending Position gives the category plus its nearest
                // sibling above. For example, with sibling positions 3, 5 and 8, moving 8 up
                // returns 8 and 5.
                var categoryList = _categoryReopsitory.Find(_criteria, 1, 2,
                    new Order(OrderType.Desc, "Position"));
                // Fewer than two rows means the category is already first among its siblings, so
                // nothing is written.
                if (categoryList.Count == 2)
                {
                    var virtulPosition = 0;
                    // The loop picks the neighbour by its different Position, remembers that
                    // position, and gives the neighbour the current one. In the example, 5 becomes
                    // 8.
                    foreach (var c in categoryList)
                    {
                        if (c.Position != category.Position)
                        {
                            virtulPosition = Convert.ToInt32(c.Position);
                            c.Position = category.Position;
                            _categoryReopsitory.Update(c.CategoryId, c);
                        }
                    }
                    // The category takes the neighbour's old position (8 becomes 5), and both
                    // updates are saved together.
                    category.Position = virtulPosition;
                    _categoryReopsitory.Update(category.CategoryId, category);
                    _categoryReopsitory.SaveChanges();
                }
            }

            return this.RedirectToAction<CategoriseManageController>(c => c.ManageCategory());
        }

        /// <summary>
        /// 栏目下移
        /// </summary>
        /// <param name="id">栏目ID</param>
        /// <returns>视图result</returns>
        [Extensions.RouteName("Admin_default")]
        public ActionResult MoveDown(int id)
        {
            var category = _categoryReopsitory.Find(id);
            if (category != null)
            {
                // This mirrors MoveUp: siblings at or below the current Position, in ascending
                // order, so the second row is the next sibling down.
                _criteria =
                    new EqualCriteria("ParentId", category.ParentId).And(
                        new GreaterEqualThanCriteria("Position", category.Position));
                var categoryList = _categoryReopsitory.Find(_criteria, 1, 2,
                    new Order(OrderType.Asc, "Position"));
                // With only one row the category is already last, and the order is left unchanged.
                if (categoryList.Count == 2)
                {
                    var virtulPosition = 0;
                    foreach (var c in categoryList)
                    {
                        if (c.Position != category.Position)
                        {
                            virtulPosition = Convert.ToInt32(c.Position);
                            c.Position = category.Position;
                            _categoryReopsitory.Update(c.CategoryId, c);
                        }
                    }
                    category.Position = virtulPosition;
                    _categoryReopsitory.Update(category.CategoryId, category);
                    _categoryReopsitory.SaveChanges();
                }
            }

            return this.RedirectToAction<CategoriseManageController>(c => c.ManageCategory());
        }

        /// <summary>
        /// 新加栏目
        /// </summary>
        /// <returns>视图</returns>
        public ActionResult CreateNew()
        {
            // The empty name gives the shared Edit view a non-null CategoryName to render.
            Category category = new Category()
            {
                CategoryName = ""
            };

            // Create reuses the Edit view, so that view has to handle a category that has no id
            // yet.
            return View("Edit", category);
        }

        /// <summary>
        /// 保存新建栏目
        /// </summary>
        /// <param name="category">category实体</param>
        /// <returns>视图</returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult CreateNew(Category category)
        {
            //如果没有父类,则把父ID设为1，顶级类别的ID
            if (!category.ParentId.HasValue) category.ParentId = 1;

            var errors = DataAnnotationsValidationRunner.GetErrors(category);

            if (errors.Any())
            {
                // Rule violations
                new RulesException(errors).AddModelStateErrors(ModelState, "category");
                return View("Edit", category);
            }

            // New categories go after the current maximum. If GetMaxPosition returns 7, the new
            // one gets Position 8.
            category.Position = _categoryReopsitory.GetMaxPosition() + 1;

            _categoryReopsitory.Add(category);

            _categoryReopsitory.SaveChanges();

            return this.RedirectToAction<CategoriseManageController>(c => c.ManageCategory());
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="id">栏目ID</param>
        /// <returns>视图</returns>
        [Extensions.RouteName("Admin_default")]
        public ActionResult Delete(int id)
        {
            // Del only stages removals, and the single SaveChanges here commits the whole subtree
            // at once.
            Del(id);

            _categoryReopsitory.SaveChanges();

            return this.RedirectToAction<CategoriseManageController>(c => c.ManageCategory());
        }

        /// <summary>
        /// Ajax访问栏目信息
        /// </summary>
        /// <param name="id">父栏目ID</param>
        /// <returns>Category列表(JSON)</returns>
        public ActionResult GetCategoryJson(int id)
        {
            // Any request that is not Ajax gets a plain text refusal instead of data.
            if (!Request.IsAjaxRequest()) return Content("非法请求!");

            _criteria = new EqualCriteria("ParentId", id);

            //Json遍历数据
            return Json(_categoryReopsitory.Find(_criteria), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 编辑栏目时的视图数据
        /// </summary>
        /// <param name="category">栏目</param>
        /// <returns>产品的视图数据</returns>
        public ProductsViewData EditCategoryView(Category category)
        {
            // Starts from the shared ProductsView.Data builder, sets the category, then attaches
            // the categories that match the criteria below.
            ProductsViewData data = ProductsView.Data.WithCategory(category);

            _criteria = new EqualCriteria("CategoryId", 1);

            data.WithCategories(_categoryReopsitory.Find(_criteria));

            return data;
        }

        /// <summary>
        ///删除栏目
        /// </summary>
        /// <param name="id">栏目ID</param>
        /// <remarks>利用递归删除栏目</remarks>
        public void Del(int id)
        {
            // Recurses into every child before deleting the node itself, so the tree is removed
            // depth-first from the leaves up. A category with no children is simply deleted.
            var category = _categoryReopsitory.Find(new EqualCriteria("ParentId", id));
            if (category.Count() > 0)
            {
                foreach (var c in category)
                {
                    Del(c.CategoryId);
                }
            }
            _categoryReopsitory.Del(
                _categoryReopsitory.Find(id));
        }

        #endregion "栏目管理"
    }
}
