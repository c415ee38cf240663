/*
 * Gives test code reflective access to the private members of OnlinePollWriter, whose state is
 * held in the _pollOp, _htmlHelper and _selectmode fields. Write returns a string, and
 * WriteOnlinePoll writes into a caller-supplied HtmlTextWriter and returns nothing.
 * WriteRadioButten and WriteCheckBox each take one PollOption and return a string, so a test can
 * check a single option's markup apart from the whole poll.
 */
namespace MvcShop.MVC.HtmlHelpers {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [ShadowingAttribute("MvcShop.MVC.HtmlHelpers.OnlinePollWriter")]
    public class OnlinePollWriter_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;
        
        static OnlinePollWriter_Accessor() {
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.HtmlHelpers.OnlinePollWriter");
        }
        
        public OnlinePollWriter_Accessor(PrivateObject privateObject) : 
                base(privateObject) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static OnlinePollWriter_Accessor AttachShadow(object target) {
            return new OnlinePollWriter_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("Write@0")]
        public string Write() {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // A null result from the target passes through the string cast unchanged.
            return ((string)(m_privateObject.Invoke("Write", types, args)));
        }
        
        [ShadowingAttribute("WriteOnlinePoll@2")]
        public void WriteOnlinePoll(System.Web.UI.HtmlTextWriter writer, System.Collections.Generic.IEnumerable<MvcShop.Models.PollOption> pollOptions) {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(System.Web.UI.HtmlTextWriter);
            types[1] = typeof(System.Collections.Generic.IEnumerable<MvcShop.Models.PollOption>);
            args[0] = writer;
            args[1] = pollOptions;
            // Output goes into the writer the caller supplies, so the test reads the markup back
            // from whatever TextWriter it wrapped in that HtmlTextWriter.
            m_privateObject.Invoke("WriteOnlinePoll", types, args);
        }
        
        [ShadowingAttribute("WriteRadioButten@1")]
        public string WriteRadioButten(MvcShop.Models.PollOption po) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // Declaring the parameter type explicitly keeps the lookup working when po is null,
            // where the argument alone would carry no type.
            types[0] = typeof(MvcShop.Models.PollOption);
            args[0] = po;
            return ((string)(m_privateObject.Invoke("WriteRadioButten", types, args)));
        }
        
        [ShadowingAttribute("WriteCheckBox@1")]
        public string WriteCheckBox(MvcShop.Models.PollOption po) {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(MvcShop.Models.PollOption);
            args[0] = po;
            return ((string)(m_privateObject.Invoke("WriteCheckBox", types, args)));
        }
        
        [ShadowingAttribute("_pollOp")]
        public System.Collections.Generic.IEnumerable<MvcShop.Models.PollOption> _pollOp {
            get {
                object obj = m_privateObject.GetField("_pollOp");
                Type expected = typeof(System.Collections.Generic.IEnumerable<MvcShop.Models.PollOption>);
                // Wrapping in an accessor applies only if the declared field type derives from
                // BaseShadow; otherwise the stored sequence is cast and returned, and it is the
                // object the field holds, not a copy.
                if (expected.IsSubclassOf(typeof(BaseShadow))) {
                    System.Reflection.MethodInfo method = expected.GetMethod("AttachShadow");
                    object[] parameters = new object[1];
                    parameters[0] = obj;
                    obj = method.Invoke(null, parameters);
                }
                return ((System.Collections.Generic.IEnumerable<MvcShop.Models.PollOption>)(obj));
            }
        }
        
        [ShadowingAttribute("_htmlHelper")]
        public System.Web.Mvc.HtmlHelper _htmlHelper {
            get {
                // Read-only here: the accessor offers no setter, so a test cannot replace this
                // helper through it.
                return ((System.Web.Mvc.HtmlHelper)(m_privateObject.GetField("_htmlHelper")));
            }
        }
        
        [ShadowingAttribute("_selectmode")]
        public string _selectmode {
            get {
                // Also read-only; a null field value comes back as null.
                return ((string)(m_privateObject.GetField("_selectmode")));
            }
        }
    }
}
