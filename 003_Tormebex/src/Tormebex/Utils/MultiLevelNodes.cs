/*
 * Keeps an XML document of up to three element levels under a single root in memory, and reads,
 * writes, lists and removes elements and attributes by name at each level. The constructor loads
 * the file or, when it does not exist, builds an empty document holding only the root. Every later
 * call works on that in-memory tree, and changes reach disk only when Save is called. Read and
 * remove methods catch any failure, so a missing element or attribute yields an empty string, an
 * empty array or false instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
namespace Tormebex.Utils
{
    /// <summary>
    /// 类MultiLevelNodes 包含了对多层结构的xml文件的操作方法
    /// </summary>
    public class MultiLevelNodes
    {
        /// <summary>
        /// The tree every method reads and changes; it is replaced only in the constructor.
        /// </summary>
        private XDocument xDoc = new XDocument(); //文档结构
        public string FileName = "";             //文件名

        //构造函数
        public MultiLevelNodes(string strFileName, string strRootName)
        {
            // When the file is missing nothing is written here, and the root exists only in memory
            // until Save. strRootName must be a valid XML element name or Parse throws.
            if (!File.Exists(strFileName))
                this.xDoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><" + strRootName + "></" + strRootName + ">");
            else
                this.xDoc = XDocument.Load(strFileName);
            FileName = strFileName;
        }

        //读取三级节点方法

        public string ReadThirdLevel(string strFirstLevelName, string strSecondLevelName, string strName, string strAttrib)
        {
            string strValue = "";
            try
            {
                // Element returns the first child with the given name, so among duplicate names
                // only the first is reached. Any missing step gives a null dereference, which the
                // catch turns into "".
                strValue = this.xDoc.Root.Element(strFirstLevelName).Element(strSecondLevelName).Element(strName).Attribute(strAttrib).Value;
            }
            catch
            {
                return "";
            }
            return strValue;
        }

        /// <summary>
        /// 返回节点总数
        /// </summary>
        public int NodeCount
        {
            get
            {
                int iCount=0;
                // Counts the elements on the first three levels under the root, excluding the root
                // itself and anything deeper. A root holding A, where A holds B and C and B holds
                // D, gives 4.
                foreach (XElement e1 in xDoc.Root.Elements())
                {
                    iCount++;
                    foreach (XElement e2 in e1.Elements())
                    {
                        iCount++;
                        foreach (XElement e3 in e2.Elements())
                        {
                            iCount++;
                        }
                    }
                }
                return iCount;
            }
        }
        /// <summary>
        /// 读第一级节点数据
        /// </summary>
        public string ReadFirstLevel(string strFirstLevelName, string strAttrib)
        {
            string strValue = "";
            try
            {
                strValue = this.xDoc.Root.Element(strFirstLevelName).Attribute(strAttrib).Value;
            }
            catch
            {
                return "";
            }
            return strValue;
        }
        //写第一级节点方法
        public bool WriteFirstLevel(string strFirstLevelName, string strAttrib, string strValue)
        {
            try
            {
                XElement first = new XElement(strFirstLevelName);
                // Reuses the existing first-level element or appends a new one, so repeated calls
                // never create duplicates.
                if (this.xDoc.Root.Element(strFirstLevelName) != null)
                    first = this.xDoc.Root.Element(strFirstLevelName);
                else
                    this.xDoc.Root.Add(first);

                // An empty attribute name only makes sure the element exists. A null name throws,
                // and the catch reports it as false.
                if (strAttrib.Length > 0)
                {
                    if (first.Attribute(strAttrib) == null)
                        first.Add(new XAttribute(strAttrib, strValue));
                    else
                        first.Attribute(strAttrib).Value = strValue;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        //写三级节点方法
        public bool WriteThirdLevel(string strFirstLevelName, string strSecondLevelName, string strName, string strAttrib, string strValue)
        {
            try
            {
                // The first level is not created here. If it is missing, first is null, the next
                // line throws and the method returns false, so call WriteFirstLevel first when the
                // first level may be absent.
                XElement first = this.xDoc.Root.Element(strFirstLevelName);
                if (first.Element(strSecondLevelName) == null)
                    first.Add(new XElement(strSecondLevelName));
                XElement second = first.Element(strSecondLevelName);

                // Missing second and third levels are created on the way down, so one call can
                // build both.
                if (second.Element(strName) == null)
                    second.Add(new XElement(strName));
                XElement third = second.Element(strName);

                if (strAttrib.Length > 0)
                {
                    if (third.Attribute(strAttrib) == null)
                        third.Add(new XAttribute(strAttrib, strValue));
                    else
                        third.Attribute(strAttrib).Value = strValue;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        // 保存xml文档方法
        public bool Save()
        {
            // Writes the whole in-memory tree to FileName and returns true whenever the save
            // succeeds. An I/O error propagates to the caller instead of becoming false.
            xDoc.Save(FileName);
            return true;
        }
        // 读第指定第二级节点数据
        public string ReadSecondLevel(string strFirstLevelName, string strSecondLevelName, string strAttrib)
        {
            string strValue = "";
            try
            {
                strValue = this.xDoc.Root.Element(strFirstLevelName).Element(strSecondLevelName).Attribute(strAttrib).Value;
            }
            catch
            {
                return "";
            }
            return strValue;
        }

        //写指定的第二级节点
        public bool WriteSecondLevel(string strFirstLevelName, string strSecondLevelName, string strAttrib, string strValue)
        {
            try
            {
                // As in WriteThirdLevel, a missing first level is not created; the call fails and
                // returns false.
                XElement first = this.xDoc.Root.Element(strFirstLevelName);
                if (first.Element(strSecondLevelName) == null)
                    first.Add(new XElement(strSecondLevelName));
                XElement second = first.Element(strSecondLevelName);

                if (strAttrib.Length > 0)
                {
                    if (second.Attribute(strAttrib) == null)
                        second.Add(new XAttribute(strAttrib, strValue));
                    else
                        second.Attribute(strAttrib).Value = strValue;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        // 读所有的第一级节点
        public string[] ReadAllFirstLevel()
        {
            string[] strNames = new string[0];
            try
            {
                // Gives local names in document order, with duplicates kept.
                strNames = this.xDoc.Root.Elements().Select(k => k.Name.LocalName).ToArray<string>();
            }
            catch
            {
            }
            return strNames;
        }
        //读指定第一级节点下的所有的第二级节点
        public string[] ReadAllSecondLevel(string strFirstLevelName)
        {
            string[] strNames = new string[0];
            // Checks for the first level instead of catching, so a missing one gives an empty
            // array.
            if (this.xDoc.Root.Element(strFirstLevelName) != null)
                strNames = this.xDoc.Root.Element(strFirstLevelName).Elements().Select(k => k.Name.LocalName).ToArray<string>();
            return strNames;
        }

        //读第二级节点所有节点
        public string[] ReadAllThirdLevel(string strFirstLevelName, string strSecondLevel)
        {
            string[] strNames = new string[0];
            try
            {
                strNames = this.xDoc.Root.Element(strFirstLevelName).Element(strSecondLevel).Elements().Select(k => k.Name.LocalName).ToArray<string>();
            }
            catch
            {
            }
            return strNames;
        }
        //删除xml中所有第一级节点方法
        public bool ClearAllFirstLevel()
        {
            try
            {
                // Removes every element under the root but keeps the root itself, so the saved
                // file can still be loaded.
                this.xDoc.Root.Elements().Remove();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //删除xml中指定第一级节点下的所有第二级节点
        public bool ClearAllSecondLevel(string strFirstLevelName)
        {
            try
            {
                // A missing first level makes Element return null, and the call returns false.
                this.xDoc.Root.Element(strFirstLevelName).Elements().Remove();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //删除xml中指定第二级节点下的所有第三级节点
        public bool ClearAllThirdLevel(string strFirstLevelName, string strSecondLevel)
        {
            try
            {
                this.xDoc.Root.Element(strFirstLevelName).Element(strSecondLevel).Elements().Remove();
            }
            catch
            {
                return false;
            }
            return true;
        }
        //移除指定第一级节点
        public bool RemoveFirstLevel(string strFirstLevelName)
        {
            try
            {
                // Removes only the first element with this name; any others that share it stay.
                this.xDoc.Root.Element(strFirstLevelName).Remove();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //移除指定第二级节点
        public bool RemoveSecondLevel(string strFirstLevelName, string strSecondLevel)
        {
            try
            {
                this.xDoc.Root.Element(strFirstLevelName).Element(strSecondLevel).Remove();
            }
            catch
            {
                return false;
            }
            return true;
        }

    }
}
