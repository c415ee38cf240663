/*
 * Base for controls that share one per-page request manager: OnInit fetches or creates it, and
 * derived controls use it to detect AJAX requests and finished page initialization.
 */
using System;
using System.Web.UI;

namespace MvcAjax
{
    public abstract class MvcAjaxControl : Control 
    {
        protected MvcAjaxControl() { }

        internal PageRequestManager PageRequestManager { get; private set; }

        internal bool PageInitCompleted
        {
            get 
            {
                // False until OnInit has run, because the manager is only assigned there.
                return PageRequestManager != null && PageRequestManager.PageInitCompleted;
            }
        }

        internal bool IsAjaxRequest
        {
            get 
            {
                return PageRequestManager.IsAjaxRequest(Context.Request);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            PageRequestManager = PageRequestManager.GetCurrent(Page);
        }
    }
}
