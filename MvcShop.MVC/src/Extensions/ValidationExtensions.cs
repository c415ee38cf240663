/*
 * Lets any object be checked with instance.GetErrors(), which returns the errors
 * DataAnnotationsValidationRunner reports for its data-annotation rules.
 */
using System.Collections.Generic;
using MvcShop.Models;
using xVal.ServerSide;

namespace MvcShop.Extensions
{
    public static class ValidationExtensions
    {
        /// <summary>
        /// The entity's broken data-annotation rules (DataAnnotationsValidationRunner).
        /// </summary>
        public static IEnumerable<ErrorInfo> GetErrors(this object instance)
        {
            return DataAnnotationsValidationRunner.GetErrors(instance);
        }
    }
}
