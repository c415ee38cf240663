/*
 * Two log formatters and a log class, for trying out dependency injection. TextFileLog formats the
 * message with its injected formatter, appends the target and returns the string without writing
 * anything. With TextFormatter and target "log.txt", Write("hi") returns "[hi]log.txt".
 */
using System.Web;
using System.Web.Mvc;
using Castle.Windsor;
using Castle.Windsor.Installer;
using Castle.Core;
using Castle.Windsor.Configuration.Interpreters;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using MvcShop.Core.Architecture.Windsor;
using MvcShop.Models.Repositories;
using MvcShop.Models;
using MvcShop.MVC.Services;
using MvcShop.Core.Architecture.Cache;

namespace MvcShop.MVC.Test
{
    public class CastleIOC
    {   
	    public CastleIOC()
        {
        }
    }

    public class TextFormatter : ILogFormatter
    {
        public TextFormatter() { }
        public string Format(string MsgStr)
        {
            // Adding a char to a string makes string concatenation, so the brackets wrap the
            // message as text.
            return '[' + MsgStr + ']';
        }
    }
    public class PlanFormatter : ILogFormatter
    {
        public PlanFormatter() { }
        public string Format(string MsgStr)
        {
            return '{' + MsgStr + '}';
        }
    }
    public class TextFileLog : ILog
    {
        private readonly string _target;
        private readonly ILogFormatter _format;

        public TextFileLog(string target, ILogFormatter format)
        {
            _target = target;
            _format = format;
        }

        public string Write(string MsgStr)
        {
            string msg = _format.Format(MsgStr);
            // The target is appended after the formatted message, not used as a file path.
            msg = msg + _target;
            return msg;
        }
    }
}
