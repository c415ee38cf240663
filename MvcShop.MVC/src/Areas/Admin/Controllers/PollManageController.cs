/*
 * Admin-area controller for online polls and their options. The grid action takes paging, sorting
 * and search values and returns JSON with total, page and rows. Each row holds the option id, poll
 * subject, option text, '#'-prefixed color and ballot count. Add and edit posts run GetErrors on
 * the bound entity, copy any violations into ModelState and redisplay the shared edit view;
 * otherwise they save through the repository and redirect to ManagePoll. Every rendering of an
 * option edit page refills ViewData["listOP"] with the poll select list.
 */
namespace MvcShop.MVC.Areas.Admin.Controllers {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    using MvcShop.Models;
    using MvcShop.Models.Repositories;
    using MvcShop.Models.ViewDataModels;
    using MvcShop.MVC.Areas.Admin.Controllers;
    using MvcShop.Extensions;
    using xVal.ServerSide;
    public class PollManageController : Controller {
        private IPollOptionRepository<PollOption> _pollOptionRepository;
        private IOnlinePollRepository<OnlinePoll> _onlinePollRepository;
        public PollManageController(
            IPollOptionRepository<PollOption> pollOptionRepository,
            IOnlinePollRepository<OnlinePoll> onlinePollRepository
            ) {
            _pollOptionRepository = pollOptionRepository;
            _onlinePollRepository = onlinePollRepository;
        }
        public ActionResult ManagePoll() {
            return View();
        }
        [HttpPost]
        public ActionResult GetListPoll([DefaultValue(1)] int page, [DefaultValue(20)] int rp, [DefaultValue("PollOptionId")] string sortname, [DefaultValue("desc")] string sortorder, [DefaultValue(null)] string query, [DefaultValue("Subject")] string qtype) {
            // Matches on PollOptionId not equal to 0 and stays the criteria whenever query is null
            // or empty.
            ICriteria criteria = new NotEqualCriteria("PollOptionId", 0);
            if (!String.IsNullOrEmpty(query)) {
                // Options store only the poll's OId, so a Subject search first resolves the
                // subject to a poll id. An unknown subject maps to OId 0; for example, searching
                // "Foo" with no such poll filters on OId == 0.
                if (qtype == "Subject") {
                    var item = _onlinePollRepository.Find(new EqualCriteria("Subject", query.Trim())).FirstOrDefault();
                    criteria = new EqualCriteria("OId", item == null ? 0 : item.OnlinePollId);
                }
                else {
                    // Any other qtype is used as the column name for an equality match on the
                    // trimmed query.
                    criteria = new EqualCriteria(qtype, query.Trim());
                }
            }
            // Only the exact string "asc" sorts ascending; null, "ASC" or any other value sorts
            // descending.
            var dir = OrderType.Desc;
            if (sortorder == "asc") dir = OrderType.Asc;
            var order = new Order(dir, sortname);

            // The total uses the same criteria without paging, so the grid gets the full match
            // count while Find returns only page `page` of `rp` rows.
            var total = _pollOptionRepository.Count(criteria);
            var items = _pollOptionRepository.Find(criteria, page, rp, order);
            // The subject is fetched with a separate query per option, matching OnlinePollId to
            // the option's OId.
            var result = items.Select(x => new ViewPollOptions() {
                PollOptionId = x.PollOptionId,
                Color = x.Color,
                Options = x.Options,
                Ballots = x.Ballots,
                Subject = (_onlinePollRepository.Find(new EqualCriteria("OnlinePollId", x.OId))).FirstOrDefault().Subject
            });
            // The cell order is the column order the grid receives, and the stored color gains a
            // '#' prefix, so "ff0000" is sent as "#ff0000".
            var rows =
            result.Select(n => new Rows() {
                id = n.PollOptionId,
                cell = new object[] {
                        n.PollOptionId,
                        n.Subject,
                        n.Options,
                        "#" + n.Color,
                        n.Ballots
           }
            });
            return Json(new { total = total, page = page, rows = rows });
        }
        public ActionResult OnlinePollList() {
            IList<OnlinePoll> polls = _onlinePollRepository.FindAll();
            return View(polls);
        }
        public ActionResult AddOnlinePoll() {
            // New polls open in the shared edit view with Subject prefilled as "IT".
            OnlinePoll poll = new OnlinePoll() { Subject = "IT" };
            return View("EditOnlinePoll", poll);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddOnlinePoll([Bind(Exclude = "OnlinePollId")]OnlinePoll onlinePoll) {
            var rulesViolations = onlinePoll.GetErrors();
            if (rulesViolations.Any()) {
                // The "onlinePoll" prefix ties each error to the matching form field name.
                new RulesException(rulesViolations).AddModelStateErrors(ModelState, "onlinePoll");
                return View("EditOnlinePoll", onlinePoll);
            }
            _onlinePollRepository.Add(onlinePoll);
            _onlinePollRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }

        public ActionResult EditOnlinePoll(int id) {
            OnlinePoll onlinePoll = _onlinePollRepository.Find(id);
            return View(onlinePoll);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditOnlinePoll(OnlinePoll onlinePoll) {
            var rulesViolations = onlinePoll.GetErrors();
            if (rulesViolations.Any()) {
                new RulesException(rulesViolations).AddModelStateErrors(ModelState, "onlinePoll");
                return View("EditOnlinePoll", onlinePoll);
            }
            // Here OnlinePollId is bound from the form and chooses which poll Update overwrites.
            _onlinePollRepository.Update(onlinePoll.OnlinePollId, onlinePoll);
            _onlinePollRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }
        public ActionResult DeleteOnlinePoll(int id) {
            // The poll's options are deleted by OId before the poll itself, and one SaveChanges
            // call comes after both Del calls.
            _pollOptionRepository.Del(new EqualCriteria("OId", id));
            _onlinePollRepository.Del(_onlinePollRepository.Find(id));
            _onlinePollRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }

        /// <summary>
        /// Builds a dropdown source with OnlinePollId as the value and Subject as the text, used by
        /// both option edit pages.
        /// </summary>
        public SelectList GetListOP() {
            IList<OnlinePoll> polls = _onlinePollRepository.FindAll();
            return new SelectList(polls, "OnlinePollId", "Subject");
        }
        public ActionResult AddPollOption() {
            PollOption option = new PollOption() { Options = "IT" };
            ViewData["listOP"] = GetListOP();
            return View("EditPollOption", option);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult AddPollOption([Bind(Exclude = "PollOptionId,Ballots")]PollOption pollOption) {
            var rulesViolations = pollOption.GetErrors();
            if (rulesViolations.Any()) {
                new RulesException(rulesViolations).AddModelStateErrors(ModelState, "pollOption");
                // ViewData does not carry over from the GET, so the list is rebuilt before
                // redisplaying the form.
                ViewData["listOP"] = GetListOP();
                return View("EditPollOption", pollOption);
            }
            // Every new option starts with one ballot.
            pollOption.Ballots = 1;
            _pollOptionRepository.Add(pollOption);
            _pollOptionRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }

        public ActionResult EditPollOption(int id) {
            PollOption onlinePoll = _pollOptionRepository.Find(id);
            ViewData["listOP"] = GetListOP();
            return View(onlinePoll);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditPollOption(PollOption pollOption) {
            var rulesViolations = pollOption.GetErrors();
            if (rulesViolations.Any()) {
                new RulesException(rulesViolations).AddModelStateErrors(ModelState, "pollOption");
                ViewData["listOP"] = GetListOP();
                return View("EditPollOption", pollOption);
            }
            // Ballots is not excluded here, so a posted Ballots value is bound and written by
            // Update.
            _pollOptionRepository.Update(pollOption.PollOptionId, pollOption);
            _pollOptionRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }

        public ActionResult DeletePollOption(int id) {
            _pollOptionRepository.Del(_pollOptionRepository.Find(id));
            _pollOptionRepository.SaveChanges();
            return RedirectToAction("ManagePoll");
        }

        public ActionResult DelPollOption(string pollOptionId) {
            // The id string is converted with ConvertIntList, and all resulting ids go to one Del
            // call.
            var list = pollOptionId.ConvertIntList();
            _pollOptionRepository.Del(list);
            return RedirectToAction("ManagePoll");
        }
    }
}
