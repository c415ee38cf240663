// Stand-in for xVal.ServerSide (xVal 1.0): the rule violations that MvcShop's validation runner
// yields and the exception that copies them into a controller's ModelState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace xVal.ServerSide
{
    public class ErrorInfo
    {
        public ErrorInfo(string propertyName, string errorMessage, object onObject)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }

        public string PropertyName { get; private set; }
        public string ErrorMessage { get; private set; }
    }

    public class RulesException : Exception
    {
        private readonly List<ErrorInfo> errors;

        public RulesException(IEnumerable<ErrorInfo> errors)
        {
            this.errors = errors.ToList();
        }

        /// <summary>
        /// Adds each error under "prefix.PropertyName" (or the bare property name when prefix is empty).
        /// </summary>
        public void AddModelStateErrors(ModelStateDictionary modelState, string prefix)
        {
            foreach (var error in errors)
            {
                var key = string.IsNullOrEmpty(prefix) ? error.PropertyName : prefix + "." + error.PropertyName;
                modelState.AddModelError(key, error.ErrorMessage);
            }
        }
    }
}
