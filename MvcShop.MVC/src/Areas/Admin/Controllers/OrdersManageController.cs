/*
 * Admin actions for listing, searching, auditing, deleting and invalidating orders, plus create,
 * edit and delete of delivery methods. Order listings build an EqualCriteria on a single field.
 * They ask the order repository for a matching count and a page of rows sorted by OrdersId
 * descending, store everything on the OrdersViewData in _ordersView, and render it. State changes
 * look an order up by BillNo, change one flag, then call Update followed by SaveChanges, since
 * nothing is persisted until SaveChanges runs. Every write action ends in a redirect rather than
 * rendering a view.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using MvcShop.Extensions;
using MvcShop.Models;
using MvcShop.Models.Repositories;
using MvcShop.Models.ViewDataModels;
using PagedList;
using xVal.ServerSide;
using System.Linq.Expressions;
using System.ComponentModel;


namespace MvcShop.MVC.Areas.Admin.Controllers
{
    public class OrdersManageController : Controller
    {
        // GET: /OrdersManage/

        
        private const int pageSize = 40;
        private IOrderRepository<Orders> _orderRepository;
        private IDeliverRepository<Deliver> _deliverRepository;
        /// <summary>
        /// View model taken from OrdersView.Data when the controller is built. Each listing action
        /// fills it through its With... methods and passes it to the view; it is exposed as
        /// OrdersData.
        /// </summary>
        private OrdersViewData _ordersView;

        public OrdersManageController(IOrderRepository<Orders> orderRepositry, IDeliverRepository<Deliver> deliverRepository)
        {
            _orderRepository = orderRepositry;
            _deliverRepository = deliverRepository;
            _ordersView = MvcShop.Models.ViewDataModels.OrdersView.Data;
        }

        public ActionResult ManageOrder([DefaultValue(1)]int page)
        {
            // The default listing shows orders whose IsActive is false, newest first because
            // OrdersId is sorted descending.
            var criteria = new EqualCriteria("IsActive", false); 
            var order = new Order(OrderType.Descending, new[] { "OrdersId" });
            // Page index, matching row count and page size are stored on the view model next to
            // the rows. With 95 matching orders at 40 per page, that gives three pages.
            OrdersData.WithPageIndex(page);
            OrdersData.WithCount(_orderRepository.Count(criteria));
            OrdersData.WithTotal(pageSize);
            
            // Find receives OrdersData.PageIndex rather than page, so the query uses the index as
            // stored by WithPageIndex.
            var orders = _orderRepository.Find(criteria, OrdersData.PageIndex, pageSize, order);
            
            OrdersData.WithOrderses(orders);
            
            return View(OrdersData);
        }

        [HttpPost]
        public ActionResult ManageOrder(string billNo)
        {
            // A null or empty bill number throws ArgumentNullException, with the message string
            // passed in as the parameter name.
            if (string.IsNullOrEmpty(billNo)) 
                throw new ArgumentNullException("空订单号~!");
            // Trimming lets a search with stray leading or trailing spaces still match the stored
            // BillNo.
            var criteria = new EqualCriteria("BillNo", billNo.Trim()); 
            
            // No count query runs here: the count is fixed at 1 and the page at 1, and Find takes
            // only the criteria, so every match is returned unpaged.
            OrdersData.WithPageIndex(1);
            OrdersData.WithCount(1);
            OrdersData.WithTotal(pageSize);
           
            var orders = _orderRepository.Find(criteria);
            
            OrdersData.WithOrderses(orders);

            return View(OrdersData);
        }
        
        public ActionResult AuditOrder([DefaultValue(1)]int page, string keyWord)
        {
            // A null keyWord gives the same inactive-orders filter as ManageOrder; otherwise the
            // keyword is also stored on the view model.
            ICriteria criteria = null;
            if (keyWord == null)
                criteria = new EqualCriteria("IsActive",false);
            else
            {
                OrdersData.WithKeyWord(keyWord);

                switch (keyWord)
                {
                    case "IsActive":
                        criteria = new EqualCriteria("IsActive", true);
                        break;
                    case "IsPayment":
                        criteria = new EqualCriteria("IsPayment", true);
                        break;
                    case "IsSend":
                        criteria = new EqualCriteria("IsSend", true);
                        break;
                    // The three No* cases also put into ViewData the headle value ("Active",
                    // "Payment" or "Send") that HandleOrder uses to set that same flag to true.
                    case "NoActive":
                        criteria = new EqualCriteria("IsActive", false);
                        ViewData["headle"] = "Active";
                        break;
                    case "NoPayment":
                        criteria = new EqualCriteria("IsPayment", false);
                        ViewData["headle"] = "Payment";
                        break;
                    case "NoSend":
                        criteria = new EqualCriteria("IsSend", false);
                        ViewData["headle"] = "Send";
                        break;
                    default:
                        break;
                }
            }
            var order = new Order(OrderType.Descending, new[] { "OrdersId" });
            
            OrdersData.WithPageIndex(page);
            OrdersData.WithCount(_orderRepository.Count(criteria));
            OrdersData.WithTotal(pageSize);

            OrdersData.WithOrderses(_orderRepository.Find(criteria, OrdersData.PageIndex, pageSize, order));

            return View(OrdersData);

        }

        #region 送货方式
        //获取送货方式
        public ActionResult Deliver()
        {
            // Every delivery method is loaded at once, with no paging.
            var deliver = _deliverRepository.FindAll();
            return View(deliver); 
        }

        //添加送货方式
        public ActionResult AddDeliver()
        {
            // New entries start with placeholder text and reuse the "Edit" view that editing also
            // renders.
            var deliver = new Deliver { DeliverName = "请输入送货方式"};
            return View("Edit", deliver);
        }

        /// <summary>
        /// Bind(Exclude = "DeliverId") stops model binding from filling the key from posted data,
        /// so the repository receives a new Deliver without a client-chosen id.
        /// </summary>
        [HttpPost]
        public ActionResult AddDeliver([Bind(Exclude = "DeliverId")] Deliver deliver)
        {
            // Validation runs the data annotations by hand. Any error is copied into ModelState
            // under the "deliver" prefix and the Edit view is shown again with the entered values,
            // and nothing is saved.
            var errors = DataAnnotationsValidationRunner.GetErrors(deliver);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "deliver");
                return View("Edit", deliver);
            }
            _deliverRepository.Add(deliver);
            _deliverRepository.SaveChanges();
            
            // After a successful save the browser is redirected to the Deliver listing.
            return this.RedirectToAction(c => c.Deliver());
        }
        
        //编辑送货方式
        public ActionResult Edit(int id)
        {
            var deliver = _deliverRepository.Find(id);
            return View(deliver);
        }

        [HttpPost]
        public ActionResult Edit(Deliver deliver)
        {
            var errors = DataAnnotationsValidationRunner.GetErrors(deliver);
            if (errors.Any())
            {
                new RulesException(errors).AddModelStateErrors(ModelState, "deliver");
                return View("Edit", deliver);
            }
            
            // The update is keyed by the posted DeliverId, so the edit form must send that id
            // back.
            _deliverRepository.Update(deliver.DeliverId, deliver);
            _deliverRepository.SaveChanges();
           
            return RedirectToAction("Deliver");
        }

        //删除送货方式
        public ActionResult DeleteDeliver(int id)
        {
            var deliver = _deliverRepository.Find(id);
            // The result of Find is passed straight to Del and then saved.
            _deliverRepository.Del(deliver);
            _deliverRepository.SaveChanges();

            return this.RedirectToAction(c => c.Deliver());
        }
        #endregion

        #region 处理订单
         
        //处理订单
        public ActionResult HandleOrder(string billNo, string headle)
        {
            // Both the bill number and the headle value must be non-empty.
            if (string.IsNullOrEmpty(billNo) || string.IsNullOrEmpty(headle)) 
                throw new ArgumentNullException("出错了~!");
            var submitCriteria = new EqualCriteria("BillNo", billNo);
            var submitOrders = _orderRepository.Find(submitCriteria).FirstOrDefault();
            // An unknown bill number returns to the audit list without changing anything.
            if (submitOrders == null) return RedirectToAction("AuditOrder");

            // headle picks which single flag becomes true; this action never sets a flag to false.
            // Any other value still runs Update and SaveChanges with the order unchanged.
            if(headle == "Active"){
                submitOrders.IsActive = true;
            }
            if (headle == "Payment")
            {
                submitOrders.IsPayment = true;
            }
            if(headle == "Send")
            {
                submitOrders.IsSend = true;
            }

            _orderRepository.Update(submitOrders.OrdersId, submitOrders);
            _orderRepository.SaveChanges();

            return RedirectToAction("AuditOrder");
        }

        public ActionResult Details(string billNo)
        {
            if (string.IsNullOrEmpty(billNo)) 
                throw new ArgumentNullException("空订单号~!");
            
            var submitCriteria = new EqualCriteria("BillNo", billNo);
            // If no order matches, the view is rendered with a null model.
            var submitOrders = _orderRepository.Find(submitCriteria).FirstOrDefault();

            return View(submitOrders);
        }
        public ActionResult Delete(string billNo )
        {
            if (string.IsNullOrEmpty(billNo)) 
                throw new ArgumentNullException("空订单号~!");
            var submitCriteria = new EqualCriteria("BillNo", billNo); 
            var submitOrders = _orderRepository.Find(submitCriteria).FirstOrDefault();
            // Whether or not the order is found, the action returns to page 1 of ManageOrder.
            if (submitOrders == null) return this.RedirectToAction(c => c.ManageOrder(1));
            
            _orderRepository.Del(submitOrders);
            _orderRepository.SaveChanges();
            return this.RedirectToAction(c => c.ManageOrder(1));
        }
       
        public ActionResult Invalid(string billNo)
        {
            if (string.IsNullOrEmpty(billNo)) 
                throw new ArgumentNullException("空订单号~!");
            var submitCriteria = new EqualCriteria("BillNo", billNo); 
            var submitOrders = _orderRepository.Find(submitCriteria).FirstOrDefault();
            if (submitOrders == null) return this.RedirectToAction(c => c.ManageOrder(1));
            // Unlike Delete, the order row is kept and only marked with IsInvalid.
            submitOrders.IsInvalid = true;

            _orderRepository.Update(submitOrders.OrdersId, submitOrders);
            _orderRepository.SaveChanges();
            
            return this.RedirectToAction(c => c.ManageOrder(1));
        }
        #endregion

        #region 属性

        public OrdersViewData OrdersData { get { return _ordersView; } }

        #endregion
    }
}
