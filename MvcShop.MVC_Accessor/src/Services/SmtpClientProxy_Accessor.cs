/*
 * Gives tests reflective access to SmtpClientProxy: its Send method and its private _smtpClient
 * field. Send forwards a MailMessage by name and argument type to the wrapped proxy through the
 * inherited m_privateObject. _smtpClient is read-only here and returns the proxy's
 * System.Net.Mail.SmtpClient field. Implementing ISmtpClient_Accessor lets tests treat this shadow
 * and ISmtpClient_Impl through one type.
 */
namespace MvcShop.MVC.Services
{
    using System;
    using System.Net.Mail;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///SmtpClientProxy_Accessor 帮助程序类
    /// </summary>
    [ShadowingAttribute("MvcShop.MVC.Services.SmtpClientProxy")]
    public class SmtpClientProxy_Accessor : BaseShadow, ISmtpClient_Accessor
    {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///初始化 SmtpClientProxy_Accessor 类的静态成员
        /// </summary>
        static SmtpClientProxy_Accessor()
        {
            // Resolves the concrete proxy class, unlike ISmtpClient_Impl, which resolves
            // ISmtpClient.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.SmtpClientProxy");
        }

        /// <summary>
        ///初始化 SmtpClientProxy_Accessor 类的新实例
        /// </summary>
        public SmtpClientProxy_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///获取 SmtpClientProxy_Accessor 正在被访问的类的类型
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// 使用指定的自动隐藏值初始化 SmtpClientProxy_Accessor 的新实例
        /// </summary>
        public static SmtpClientProxy_Accessor AttachShadow(object a)
        {
            // Wraps a proxy instance the test already holds.
            return new SmtpClientProxy_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///Send 的隐藏
        ///</summary>
        [ShadowingAttribute("Send@1")]
        public void Send(MailMessage mailMessage)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // The MailMessage type entry fixes the one-argument Send overload, even for a null
            // message.
            argTypes[0] = typeof(MailMessage);
            args[0] = mailMessage;
            
            // Invoke
            m_privateObject.Invoke("Send", argTypes, args);
        }
        
        /// <summary>
        ///_smtpClient 字段的隐藏
        ///</summary>
        [ShadowingAttribute("_smtpClient")]
        public SmtpClient _smtpClient
        {
            get
            {
                // Only a getter is offered, so the client can be inspected, for example its Host
                // or Port, but not swapped through this shadow.
                return ((SmtpClient)(m_privateObject.GetField("_smtpClient")));
            }
        }
    }
}
