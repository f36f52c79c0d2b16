// 替身（stub）：客户端更新服务器无法获得，这是它的一个小的可用替代。
// 用法：mono UpdateServer.exe <端口> <更新程序文件>
// 在 http://127.0.0.1:<端口>/ 上：SOAP 调用 GetObrezoClientVersion 回答该文件的产品版本（从文件读取），
// 其他 GET 请求（如 App.config 中 ClientPath 的 /update.exe）返回该文件本身。
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using System.Text;

namespace Obrezo.UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string file = Path.GetFullPath(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("更新服务已启动：" + file);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context, file);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context, string file)
        {
            var response = context.Response;
            if (context.Request.HttpMethod != "POST")
            {
                byte[] bytes = File.ReadAllBytes(file);
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                return;
            }
            string action = context.Request.Headers["SOAPAction"] ?? "";
            if (action.Trim('"') != "http://tempuri.org/GetObrezoClientVersion")
            {
                response.StatusCode = 500;
                return;
            }
            string version = FileVersionInfo.GetVersionInfo(file).ProductVersion;
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<GetObrezoClientVersionResponse xmlns=\"http://tempuri.org/\"><GetObrezoClientVersionResult>" +
                SecurityElement.Escape(version) +
                "</GetObrezoClientVersionResult></GetObrezoClientVersionResponse></soap:Body></soap:Envelope>";
            byte[] answer = Encoding.UTF8.GetBytes(body);
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = answer.Length;
            response.OutputStream.Write(answer, 0, answer.Length);
        }
    }
}
