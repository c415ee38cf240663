/*
 * Builds the HTML for a poll form from a set of PollOption items. The form posts to
 * /Home/HeadlePoll. Write opens the form and, when options exist, adds a list with one item per
 * option and a final item holding the submit button. The selectmode chosen in the constructor
 * decides whether each option becomes a checkbox or a radio button. Both input kinds use the field
 * name PollOptionId, so the posted option ids bind the same way in either mode. Option text is
 * HTML-encoded before it is written.
 */
namespace MvcShop.MVC.HtmlHelpers
{
    using System.IO;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.UI;
    using System.Collections.Generic;
    using MvcShop.Models;
    using MvcShop.Extensions;
    public class OnlinePollWriter
    {
        private readonly IEnumerable<PollOption> _pollOp;
        private readonly HtmlHelper _htmlHelper;
        private readonly string _selectmode;
        public OnlinePollWriter(HtmlHelper htmlHelper, IEnumerable<PollOption> pollOp,string selectmode)
        {
            _htmlHelper = htmlHelper;
            _pollOp = pollOp;
            _selectmode = selectmode;
        }
        public string Write()
        {
            var htmlTextWriter = new HtmlTextWriter(new StringWriter());
            htmlTextWriter.Write("<form id=\"pollForm\" action=\"/Home/HeadlePoll\" method=\"post\">");
            // With null options only an empty form element is returned, without a list or a submit
            // button.
            if (_pollOp != null)
            {
                htmlTextWriter.RenderBeginTag(HtmlTextWriterTag.Ul);
                WriteOnlinePoll(htmlTextWriter, _pollOp);
                htmlTextWriter.RenderEndTag();
            }
            htmlTextWriter.Write("</form>");
            // The HtmlTextWriter writes into the StringWriter made above, and that StringWriter
            // holds the finished markup.
            return htmlTextWriter.InnerWriter.ToString();
        }

        private void WriteOnlinePoll(HtmlTextWriter writer, IEnumerable<PollOption> pollOptions)
        {
            foreach (var po in pollOptions)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                // Only the exact string "multipe" selects checkboxes; any other value, including
                // null, gives radio buttons.
                if (_selectmode == "multipe")
                {
                    writer.Write(WriteCheckBox(po));
                }
                else
                {
                    writer.Write(WriteRadioButten(po));
                }
                writer.RenderEndTag();
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Li);
            writer.Write("<input type=\"submit\" value=\"提交\" />");
            writer.RenderEndTag();
            
        }

        /// <summary>
        /// 渲染 单选项 表单
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        private string WriteRadioButten(PollOption po)
        {
            // HtmlHelper.RadioButton creates the input named PollOptionId, with the option id as
            // its value.
            return "{0}{1}".With(_htmlHelper.RadioButton("PollOptionId", po.PollOptionId), _htmlHelper.Encode(po.Options));
        }
        /// <summary>
        /// 渲染 多选项 表单
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        private string WriteCheckBox(PollOption po)
        {
            // The checkbox is written by hand and carries the same PollOptionId name as the radio
            // buttons.
            return "<input type=\"checkbox\" name=\"PollOptionId\" value=\"{0}\" />{1}".With(po.PollOptionId, _htmlHelper.Encode(po.Options));
        }
    }
}
