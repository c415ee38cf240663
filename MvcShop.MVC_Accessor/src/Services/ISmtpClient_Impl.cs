/*
 * Lets tests call Send through reflection on an object paired with the
 * MvcShop.MVC.Services.ISmtpClient type. It implements ISmtpClient_Accessor, as
 * SmtpClientProxy_Accessor does, so tests can hold either shadow through that one accessor type.
 */
namespace MvcShop.MVC.Services
{
    using System;
    using System.Net.Mail;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///ISmtpClient_Accessor 帮助程序类
    /// </summary>
    public class ISmtpClient_Impl : BaseShadow, ISmtpClient_Accessor
    {
        
        protected static PrivateType m_privateType;
        
        /// <summary>
        ///初始化 ISmtpClient_Accessor 类的静态成员
        /// </summary>
        static ISmtpClient_Impl()
        {
            // The resolved type is ISmtpClient itself, so lookups through m_privateType are made
            // against that type's members.
            m_privateType = new PrivateType("MvcShop.MVC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "MvcShop.MVC.Services.ISmtpClient");
        }

        /// <summary>
        ///初始化 ISmtpClient_Accessor 类的新实例
        /// </summary>
        public ISmtpClient_Impl(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///获取 ISmtpClient_Accessor 正在被访问的类的类型
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// 使用指定的自动隐藏值初始化 ISmtpClient_Accessor 的新实例
        /// </summary>
        public static ISmtpClient_Impl AttachShadow(object a)
        {
            // Pairs an existing object with the ISmtpClient type as its lookup type.
            return new ISmtpClient_Impl(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///Send 的隐藏
        ///</summary>
        [ShadowingAttribute("Send@1")]
        public virtual void Send(MailMessage mailMessage)
        {
            // Arrange argument types
            Type[] argTypes = new Type[1];
            object[] args = new object[1];
            // The MailMessage entry in argTypes selects the one-argument Send, and holds even for
            // a null message.
            argTypes[0] = typeof(MailMessage);
            args[0] = mailMessage;
            
            // Invoke
            m_privateObject.Invoke("Send", argTypes, args);
        }
    }
}
