/*
 * Reads and writes key/value pairs stored as add elements under appSettings in an XML file. Each
 * public call resolves the file path, creating a minimal file when it does not exist, and loads
 * the file fresh. Writes save the file straight back, so nothing but the file name is kept between
 * calls. A relative name is resolved against the process's current directory, and with no name the
 * file App.Config there is used.
 */
using System;
using System.IO;   //Directory类是独立的类，引用命名空间
using System.Xml;

namespace Tormebex.Utils
{
    /// <summary>
    /// 创建与管理XML配置文件的类
    /// </summary>
    public class XmlFiles
    {
        /// <summary>
        /// An empty name means the default App.Config; only the constructors set it.
        /// </summary>
        private string FileName;
        public XmlFiles()
        {
            this.FileName = "";
        }
        public XmlFiles(string strFileName)
        {
            this.FileName = strFileName;
        }

        #region 私有方法
        private string AppConfig()
        {
            if (this.FileName.Length > 0)
            {
                return AppConfig(this.FileName);
            }
            else
            {
                string strFile = Path.Combine(Environment.CurrentDirectory, "App.Config");
                if (!File.Exists(strFile))
                {
                    // The three appends produce one line holding the XML declaration and an empty
                    // appSettings element, which is enough for later loads to find the settings
                    // node.
                    File.AppendAllText(strFile, "<?xml version=\"1.0\"?>");
                    File.AppendAllText(strFile, "<appSettings>");
                    File.AppendAllText(strFile, "</appSettings>");
                }
                return Path.Combine(Environment.CurrentDirectory, "App.Config");
            }
        }
        private string AppConfig(string strFileName)
        {
            // Path.Combine returns strFileName unchanged when it is already absolute, so absolute
            // names bypass the current directory.
            string strFile = Path.Combine(Environment.CurrentDirectory, strFileName);
            if (!File.Exists(strFile))
            {
                File.AppendAllText(strFile, "<?xml version=\"1.0\"?>");
                File.AppendAllText(strFile, "<appSettings>");
                File.AppendAllText(strFile, "</appSettings>");
            }
            return Path.Combine(Environment.CurrentDirectory, strFileName);
        }

        private static XmlElement FindAddElement(XmlNode xNode, string AppKey)
        {
            // "//add" searches the whole document rather than only under xNode. The first add
            // whose key attribute matches AppKey, compared case-sensitively, is returned.
            foreach (XmlNode node in xNode.SelectNodes("//add"))
            {
                XmlElement xElem = node as XmlElement;
                if (xElem != null && xElem.GetAttribute("key") == AppKey)
                    return xElem;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 获取指定value的值
        /// </summary>
        /// <param name="AppKey">key名称</param>
        /// <returns>返回value值</returns>
        public string GetValue(string AppKey)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the loader fetches no external DTDs or entities.
            xDoc.XmlResolver = null;
            xDoc.Load(AppConfig());
            XmlElement xElem1 = FindAddElement(xDoc.SelectSingleNode("//appSettings"), AppKey);
            if (xElem1 != null)
            {
                return xElem1.GetAttribute("value");
            }
            return "";
        }

        /// <summary>
        /// 获取指定value的值
        /// </summary>
        /// <param name="AppKey">key名称</param>
        /// <param name="strDefaultValue">缺省值</param>
        /// <returns>返回value或者缺省值</returns>
        public string GetValue(string AppKey, string strDefaultValue)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(AppConfig());
            XmlElement xElem1 = FindAddElement(xDoc.SelectSingleNode("//appSettings"), AppKey);
            if (xElem1 != null)
            {
                // A key that is present with an empty value returns the default without changing
                // the file.
                if (xElem1.GetAttribute("value").Length < 1)
                {
                    return strDefaultValue;
                }
                return xElem1.GetAttribute("value");
            }
            else
            {
                // A missing key is written with the default, so the next read finds it in the
                // file.
                SetValue(AppKey, strDefaultValue);
                return strDefaultValue;
            }
        }
        /// <summary>
        /// 设置指定key的value值
        /// </summary>
        /// <param name="AppKey">key名称</param>
        /// <param name="AppValue">value值</param>
         public void SetValue(string AppKey, string AppValue)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(AppConfig());
            XmlNode xNode = xDoc.SelectSingleNode("//appSettings");
            XmlElement xElem1 = FindAddElement(xNode, AppKey);
            if (xElem1 != null)
            {
                xElem1.SetAttribute("value", AppValue);
            }
            else
            {
                // A new key is appended as the last child of appSettings, for example <add
                // key="Port" value="80" />.
                XmlElement xElem2 = xDoc.CreateElement("add");
                xElem2.SetAttribute("key", AppKey);
                xElem2.SetAttribute("value", AppValue);
                xNode.AppendChild(xElem2);
            }
            // The path is resolved again for the save; the file already exists by now, so this
            // returns the same path.
            xDoc.Save(AppConfig());
        }
    }
}
