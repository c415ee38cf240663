/*
 * Finds the client's address for the current request. A non-empty X-Forwarded-For header wins over
 * REMOTE_ADDR, and only its first entry is kept. A loopback result is replaced by the server's own
 * addresses.
 */
using System;
using System.Web;
using System.Net;

namespace MvcShop.Models.Services
{
    public static class CustomerIP
    {
        /*作用是获取当前客户登录的IP地址*/
        public static string GetIP()
        {
            // Uses HttpContext.Current, so it only works during a web request.
            HttpRequest Request = HttpContext.Current.Request;
	        String ip = string.Empty;
	        if (Request.ServerVariables["HTTP_X_FORWARDED_FOR"]==null||Request.ServerVariables["HTTP_X_FORWARDED_FOR"] == "") 
	        {
	     		ip = Request.ServerVariables["REMOTE_ADDR"];
		    }
	        else 
	        {
	            int nPos;
	            if(Request.ServerVariables["HTTP_X_FORWARDED_FOR"].IndexOf(",") >= 0)
		        {
			        nPos = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].IndexOf(",");
			        ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].Substring(0,nPos);
		        }
	     	    else if(Request.ServerVariables["HTTP_X_FORWARDED_FOR"].IndexOf(";") >= 0)
		        {
			        nPos = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].IndexOf(";");
			        ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"].Substring(0,nPos);
		        }
		        else
		        {
			        ip = Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
		        }
	        }
	        if (ip == "127.0.0.1") 
	        {
		        ip = GetLocalhostIPAddress();
	        }
	        return ip;
        }

        /*返回本机IP地址：将本机所有适配器的IP地址以逗号分隔依次拼接返回*/
        private static string GetLocalhostIPAddress()
        {
            string HostName = Dns.GetHostName(); //得到主机名
            IPHostEntry IpEntry = Dns.GetHostByName(HostName);
            IPAddress[] ipArray = IpEntry.AddressList;
            string ipAddress = String.Empty;
            for (int i = 0; i < ipArray.Length; i++)
            {
                ipAddress += (i == 0 ? "" : ",") + ipArray[i].ToString();
            }
            return ipAddress;   
        }
    }
}
