/*
 * Sends model objects to server handlers as encrypted XML in URL-encoded form posts, and turns the
 * encrypted XML replies back into objects. Each request follows the same path: XmlHelper
 * serializes the model and LicenseHelper encrypts it. The result is posted as the EncryptedData
 * field to Resources.YiText plus a handler path. The reply has its byte order marks stripped and
 * goes through ParseXmlToFile, which decrypts and deserializes it. StartupChecker uses this to
 * fetch version information and to report each launch, exiting the application when a launch
 * report comes back with RetCode "2".
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Code128Support;
using VelveTo;
using VelveTo.Properties;
using VelveTo.WebAPI.Model;
using AppStartup;
using HttpApiClient;
using XmlSerialization;
using Dialogs;
namespace AppStartup
{
    class StartupChecker
    {
        public static VersionInfo GetVersionInfo()
        {
            try
            {
                // PostStringForResult decrypts and deserializes the reply envelope; a connection
                // failure surfaces there as an exception and is caught below.
                ReturnEntity result = HttpApiClient2.PostStringForResult<ReturnEntity>("Handlers/MoldModifyNoHandler.ashx", "");
                // Only Status 1 counts as success. If the envelope could not be parsed, result is
                // null and reading Status throws, which the catch turns into a null return.
                if (result.Status == 1)
                {
                    // Content is itself encrypted XML, so it goes through ParseXmlToFile a second
                    // time to be decrypted and read as VersionInfo.
                    return XmlHelper.ParseXmlToFile<VersionInfo>(result.Content);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Callers get null for any failure, network or parsing, and cannot tell the cases
                // apart.
                return null;
            }
        }
        /// <summary>
        /// 记录启动历史
        /// </summary>
        /// <param name="model"></param>
        internal static void LogRunHis(RunHisModel model)
        {
            // The same model type is used for the report and the reply. Connection failures are
            // not caught here and reach the caller as the exception from PostModelForResult; a
            // reply that cannot be parsed gives null and is ignored.
            RunHisModel result = HttpApiClient2.PostModelForResult<RunHisModel, RunHisModel>(model, "Handlers/MongkeyHandler.ashx");
            //若需要退出，则将消息提示出来
            if (result != null && !String.IsNullOrEmpty(result.RetCode) && result.RetCode.Equals("2"))
            {
                // Any RetCode other than "2", including null or empty, lets startup continue.
                MessageDialog.ShowMessage(result.RetMessage, MessageType.Error);
                // Application.Exit asks the message loops to close and then returns, so code after
                // LogRunHis still runs until control goes back to the loop.
                Application.Exit();
            }
        }
    }
}
namespace HttpApiClient
{
    /// <summary>
    /// All three posts share one wire format: a UTF-8 form body
    /// EncryptedData=&lt;ciphertext&gt;&amp;postvalue=1, sent to Resources.YiText with the handler
    /// path appended.
    /// </summary>
    class HttpApiClient2
    {
        #region DataBase
        /// <summary>
        /// Returns default(TOut) when the reply cannot be decrypted or deserialized, because
        /// ParseXmlToFile swallows those errors. Only a WebException becomes the connection
        /// message; serialization or encryption errors propagate unchanged.
        /// </summary>
        public static TOut PostModelForResult<TIn, TOut>(TIn model, string url)
        {
            TOut outstance = default(TOut);
            try
            {
                //获取序列化后的字符串
                string serializedObj = model.SerializeToXml();
                //加密
                string encryptedContent = Code128Support.LicenseHelper.EncryptWithKey(serializedObj, "ENCRYPTION_KEY");
                //请求 URL
                string requestUrl = Resources.YiText + url;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                // The integer is concatenated as text, so the body ends with "&postvalue=1".
                byte[] postData = encoding.GetBytes("EncryptedData=" + encryptedContent + "&postvalue=" + 1);
                string postDataStr = "";
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the UTF-8 byte count, not the character count, and must be set
                // before GetRequestStream is called.
                request.ContentLength = postData.Length;
                System.IO.Stream myRequestStream = request.GetRequestStream();
                myRequestStream.Write(postData, 0, postData.Length);
                myRequestStream.Close();
                // GetResponse throws WebException both for transport errors and for non-success
                // HTTP status codes, and both map to the message below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader readerPost = new StreamReader(response.GetResponseStream()))
                {
                    string srcString = readerPost.ReadToEnd();
                    response.Close();
                    request.Abort();
                    // Replace removes every U+FEFF character, not only a leading one, so a byte
                    // order mark sent by the server does not reach the decryptor.
                    postDataStr = srcString.Replace("\uFEFF", "");
                    //获取明文
                    outstance = XmlHelper.ParseXmlToFile<TOut>(postDataStr, "");
                }
            }
            catch (WebException webEx)
            {
                // Callers such as LogRunHis receive this fixed message in place of the
                // WebException.
                throw new Exception("连接远程服务器失败！请检查连接网络设置或联系管理员。");
            }
            return outstance;
        }

        /// <summary>
        /// Serializes, encrypts and posts the model in the same format as PostModelForResult, but
        /// never calls GetResponse, so no reply is read; exceptions are not caught here.
        /// </summary>
        public static void PostModel<TIn>(TIn model, string url)
        {
            //获取序列化后的字符串
            string serializedObj = model.SerializeToXml();
            //加密
            string encryptedContent = Code128Support.LicenseHelper.EncryptWithKey(serializedObj, "ENCRYPTION_KEY");
            //请求 URL
            string requestUrl = Resources.YiText + url;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            byte[] postData = encoding.GetBytes("EncryptedData=" + encryptedContent + "&postvalue=" + 1);
            string postDataStr = "";
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postData.Length;
            using (System.IO.Stream myRequestStream = request.GetRequestStream())
            {
                myRequestStream.Write(postData, 0, postData.Length);
                myRequestStream.Close();
                request.Abort();
            }
        }

        /// <summary>
        /// Works like PostModelForResult, except that the caller supplies the plaintext string,
        /// which is encrypted as given with no XML serialization step.
        /// </summary>
        public static TOut PostStringForResult<TOut>
            (string model, string url)
        {
            TOut outstance = default(TOut);
            // Encryption runs before the try block, so an exception from EncryptWithKey reaches
            // the caller as it is, not as the connection message.
            string encryptedContent = Code128Support.LicenseHelper.EncryptWithKey(model, "ENCRYPTION_KEY");
            try
            {
                string requestUrl = Resources.YiText + url;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                byte[] postData = encoding.GetBytes("EncryptedData=" + encryptedContent + "&postvalue=" + 1);
                string postDataStr = "";
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                System.IO.Stream myRequestStream = request.GetRequestStream();
                myRequestStream.Write(postData, 0, postData.Length);
                myRequestStream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader readerPost = new StreamReader(response.GetResponseStream()))
                {
                    string srcString = readerPost.ReadToEnd();
                    response.Close();
                    request.Abort();
                    postDataStr = srcString.Replace("\uFEFF", "");
                    //获取明文
                    outstance = XmlHelper.ParseXmlToFile<TOut>(postDataStr, "");
                }
            }
            catch (WebException webEx)
            {
                throw new Exception("连接远程服务器失败！请检查连接网络设置或联系管理员。");
            }
            return outstance;
        }
        #endregion
    }
}
namespace XmlSerialization
{
    /// <summary>
    /// Extension methods convert between objects and UTF-8 XML text; ParseXmlToFile adds decryption
    /// first and can keep the plaintext on disk.
    /// </summary>
    static class XmlHelper
    {
        /// <summary>
        /// The framework does not reuse serializers built by XmlSerializer.FromTypes, so without
        /// this cache each call would generate a new one.
        /// </summary>
        private static ConcurrentDictionary<Type, XmlSerializer> serializerCache;
        private static XmlSerializerNamespaces emptyNamespaces;

        static XmlHelper()
        {
            // Mapping the empty prefix to the empty namespace makes Serialize omit the xsi and xsd
            // namespace declarations on the root element.
            emptyNamespaces = new XmlSerializerNamespaces();
            emptyNamespaces.Add(string.Empty, string.Empty);

            serializerCache = new ConcurrentDictionary<Type, XmlSerializer>();
        }

        private static XmlSerializer GetSerializer<T>()
        {
            var type = typeof(T);
            // When two threads race on a new type, GetOrAdd may run the factory twice, but only
            // one serializer is stored and both threads get it.
            return serializerCache.GetOrAdd(type, t => XmlSerializer.FromTypes(new[] { t }).FirstOrDefault());
        }

        /// <summary>
        /// The serializer is chosen by the compile-time type T, not by the runtime type of obj.
        /// </summary>
        public static string SerializeToXml<T>(this T obj)
        {
            using(MemoryStream ms = new MemoryStream())
            {
                GetSerializer<T>().Serialize(ms, obj, emptyNamespaces);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// Deserialize throws on invalid or mismatched XML; this method lets that exception through
        /// to ParseXmlToFile, which catches it.
        /// </summary>
        public static T DeserializeFromXml<T>(this string e)
        {
            object obj;
            T ret;
            using (MemoryStream xml = new MemoryStream(Encoding.UTF8.GetBytes(e)))
            {
                obj = GetSerializer<T>().Deserialize(xml);
                // A null result becomes default(T), so value types come back as their zero value
                // instead of failing the cast.
                ret = obj != null ? (T)obj : default(T);
            }
            return ret;
        }

        /// <summary>
        /// 从XML文档重构出对象。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="e">对象的XML表示形式</param>
        /// <param name="o">是否提供文件路径以保留XML文件</param>
        /// <returns>根据XML文档构建的对象</returns>
        public static T ParseXmlToFile<T>(string e, string o = "")
        {
            // Stays default(T) for null or empty input and whenever decryption or deserialization
            // throws.
            T result = default(T);
            try
            {
                if (!string.IsNullOrEmpty(e))
                {
                    // Reassigning e means both deserialization and the optional file write below
                    // use the decrypted plaintext.
                    e = LicenseHelper.DecryptWithKey(e, "ENCRYPTION_KEY");// 解密
                    result = e.DeserializeFromXml<T>();
                    // o is a file path, and the default empty string skips writing.
                    if (o.Length > 0)
                    {
                        // FileMode.Create overwrites an existing file. Deserialization has already
                        // succeeded by this point, so a failed write still returns the parsed
                        // object.
                        using (FileStream fileStream = new FileStream(o, FileMode.Create))
                        {
                            StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.UTF8);
                            streamWriter.Write(e);
                            streamWriter.Close();
                            fileStream.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is read, so callers see any failure solely as a default result.
                string str = ex.Message;
            }
            return result;
        }
    }
}
namespace VelveTo.WebAPI.Model
{
    /// <summary>
    /// 返回实体<br/>
    /// 状态：<br/>0,默认格式，指定 Content 为空;1.过程执行无错误，正确返回值;<br/>2,任务执行出错，抛出错误提示 Message 字符串;<br/>
    /// 内容：JSON对象
    /// </summary>
    [DataContract]
    public class ReturnEntity
    {
        private int status;
        private string message;
        private string content;

        /// <summary>
        /// XmlSerializer ignores DataContract and DataMember. DefaultValue(0) makes it omit Status
        /// from output when the value is 0, and a missing Status element reads as 0, which
        /// GetVersionInfo treats as failure.
        /// </summary>
        [DataMember]
        [DefaultValue(0)]
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        [DataMember]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        [DataMember]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
    }

    /// <summary>
    /// LogRunHis sends this type and reads RetCode and RetMessage from the same type in the reply.
    /// </summary>
    public class RunHisModel{
        public string Edition {get;set;}
        public string Commpany {get;set;}
        public string HostName {get;set;}
        public string DeviceID {get;set;}
        public string Version {get;set;}
        public string RetCode {get;set;}
        public string RetMessage {get;set;}
    }

    [XmlRoot("VersionInfo")]
    public class VersionInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public VersionInfo()
        {
            // These defaults remain when the reply leaves an element out, so a missing FileList
            // still gives an empty, non-null list and a missing version number reads as -1.
            VersionNo = -1;
            IsNeedUpdate = false;
            FileList = new List<string>();
        }
        private int versionNo;
        public int VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        private string versionName;
        public string VersionName
        {
            get { return versionName; }
            set { versionName = value; }
        }
        private bool isNeedUpdate;
        public bool IsNeedUpdate
        {
            get { return isNeedUpdate; }
            set { isNeedUpdate = value; }
        }
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private List<string> fileList;
        public List<string> FileList
        {
            get { return fileList; }
            set { fileList = value; }
        }
    }
}
