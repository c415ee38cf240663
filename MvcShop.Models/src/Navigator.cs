/*
 * Plain data holders for site navigation: a Navigator pairs a title and an action/controller
 * target with a sequence of Node entries of the same shape, and a CategoryNavigator pairs a
 * category id and name with a sequence of CNode children. The properties only read and write their
 * backing fields, with no validation or derived values, so string and sequence properties stay
 * null until set.
 */
using System.Collections.Generic;

namespace MvcShop.Models
{
    public class Navigator
    {
        //导航栏的标题
        private string _title;
        //导航栏节点的Action
        private string _action;
        //导航栏节点的Controller
        private string _controller;
        //导航栏节点列表
        private IEnumerable<Node> _nNode; 

        public string Title
        {
            get { return _title; }

            set { _title = value; }
        }

        public string Action
        {
            get { return _action; }

            set { _action = value; }
            
        }

        public string Controller
        {
            get { return _controller; }

            set { _controller = value; }
        }

        /// <summary>
        /// The getter returns the same sequence reference that was assigned, so a deferred query
        /// stored here runs again on every enumeration.
        /// </summary>
        public IEnumerable<Node> NNode
        {
            get { return _nNode; }

            set { _nNode = value; }
        }
    }

    /// <summary>
    /// Node has the same three string fields as Navigator but no child list, so this navigation
    /// tree is only two levels deep.
    /// </summary>
    public class Node
    {
        //导航栏节点的标题
        private string _title;
        //导航栏节点的Action
        private string _action;
        //导航栏节点的Controller
        private string _controller;

        public string Title
        {
            get { return _title; }

            set { _title = value; }
        }

        public string Action
        {
            get { return _action; }

            set { _action = value; }

        }

        public string Controller
        {
            get { return _controller; }

            set { _controller = value; }
        }
    }

    public class CategoryNavigator
    {
        //分类ID
        private int _categoryId;
        //当前分类
        private string _categoryName;
        //父分类下的子分类集合
        private IEnumerable<CNode> _cnode;
        //属性分类ID
        public int CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
        //属性分类名称
        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }
        //属性分类子分类集合
        public IEnumerable<CNode> CNode
        {
            get { return _cnode; }
            set { _cnode = value; }
        }
    }

    /// <summary>
    /// Unlike Node, a child category entry carries only the id and name, with no action or
    /// controller.
    /// </summary>
    public class CNode
    {
        private int _categoryId;

        private string _categoryName;

        public int CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }
    }
}
