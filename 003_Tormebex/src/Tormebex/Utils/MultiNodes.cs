/*
 * Walks and edits an XML document of any depth through a movable current element addressed by a
 * path string. The constructor loads the file or builds an empty root in memory. RelocateToRoot or
 * RelocatePath must run next, because the current element starts as null and GetCurrentNodeValue,
 * SetCurrentNodeValue and GetSubNodeNames dereference it. RelocatePath and AddNode create missing
 * elements on the way. Every change that adds or removes an element or attribute saves the whole
 * document to FileName at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
namespace Tormebex.Utils
{
    /*****************************
     * 不定节点类
     * 第一步必须要进行操作的是：文档初始化--设置文件名及文档生成结点名
     * 第二步：设定需要操作的当前结点路径
     * 第三步：通过set和get方法来设置结点的值
     * 
     * *****************************/
    public class MultiNodes
    {
        private XDocument xDoc = new XDocument();    //XML文档对象
        /// <summary>
        /// Null until the first relocation; CheckSubNode treats null as the root.
        /// </summary>
        private XElement currentnode = null;         //当前工作结点位置
        private string filename = "";                //xml文件的路径
        private string currentpath = "";             //当前工作路径

        //设置和获取当前工作结点
        private XElement CurrentNode
        {
            get
            {
                return currentnode;
            }
            set
            {
                currentnode = value;
            }
        }
        //设置和获取文件名及路径
        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }
        //设置和获取当前路径
        public string CurrentPath
        {
            get
            {
                return currentpath;
            }
            set
            {
                currentpath = value;
            }
        }
        //类构造函数
        public MultiNodes(string strFileName, string strRootName) //构造函数，参数：文件名和文档根节点的名称
        {
            if (!File.Exists(strFileName))
                this.xDoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><" + strRootName + "></" + strRootName + ">");
            else
                this.xDoc = XDocument.Load(strFileName);
            FileName = strFileName;
        }

        //重新定位结点
        public void RelocateToRoot()   //从根结点开始构建循环路径
        {
            RelocatePath("");
        }
        //创建关联到指定路径的结点路径体系
        public void RelocatePath(string strPath)   //通过指定的路径来定位结点
        {
            CurrentPath = strPath;
            if (strPath.Length < 1)
            {
                CurrentNode = xDoc.Root;
            }
            else
            {
                // Always starts from the root, so the path is absolute and does not depend on the
                // previous position.
                CurrentNode = xDoc.Root;
                // Segments are split on Path.DirectorySeparatorChar, a backslash on Windows. For
                // example, "A\B" moves to the root's child A and then to its child B, creating and
                // saving either one if it is missing.
                string[] strSplit = strPath.Split(Path.DirectorySeparatorChar);
                foreach (string strName in strSplit)
                {
                    CheckSubNode(strName);
                }
            }
        }
        //返回上一级目录路径
        public void RelocateToParentPath()
        {
            // For "A\B" this relocates to "A". A path with no separator, such as "A", leaves both
            // the path and the node unchanged.
            int i = CurrentPath.LastIndexOf(Path.DirectorySeparatorChar);
            if (i > -1)
                RelocatePath(CurrentPath.Substring(0, i));
        }
        //返回到下一级目录路径
        public void RelocateToSubPath(string strSubPath)
        {
            // Only the path string changes; the current element stays where it was until
            // RelocatePath is called with the new path.
            CurrentPath = CurrentPath + Path.DirectorySeparatorChar + strSubPath;
        }
        //检查当前路径下的子节点
        private void CheckSubNode(string strSonName)
        {
            // Moves the current element into the named child, adding the child and saving the file
            // first when it is absent, so after the call CurrentNode is that child.
            if (CurrentNode == null)
            {
                if (xDoc.Root.Element(strSonName) == null)
                {
                    XElement son = new XElement(strSonName);
                    xDoc.Root.Add(son);
                    xDoc.Save(FileName);
                }
                CurrentNode = xDoc.Root.Element(strSonName);
            }
            else
            {
                if (CurrentNode.Element(strSonName) == null)
                {
                    XElement son = new XElement(strSonName);
                    CurrentNode.Add(son);
                    xDoc.Save(FileName);
                }
                CurrentNode = CurrentNode.Element(strSonName);
            }
        }
        //获取当前结点的指定属性值
        public string GetCurrentNodeValue(string strAttrib)
        {
            // A missing attribute is added with an empty value and saved, so reading can also
            // write the file; the result in that case is "".
            if (CurrentNode.Attribute(strAttrib) == null)
            {
                XAttribute attrib = new XAttribute(strAttrib, "");
                CurrentNode.Add(attrib);
                xDoc.Save(FileName);
            }
            else
                return CurrentNode.Attribute(strAttrib).Value;
            return "";
        }
        //设置当前结点的指定属性值
        public void SetCurrentNodeValue(string strAttrib, Object nodeValue)
        {
            XAttribute attrib = null;
            if (CurrentNode.Attribute(strAttrib) == null)
            {
                attrib = new XAttribute(strAttrib, "");
                CurrentNode.Add(attrib);
            }
            else
                attrib = CurrentNode.Attribute(strAttrib);
            // XAttribute.SetValue turns the object into its XML string form, and the file is saved
            // on every call.
            attrib.SetValue(nodeValue);
            xDoc.Save(FileName);
        }
        //添加结点
        public void AddNode(string strNodeName)
        {
            // Besides creating the child when it is missing, this moves the current element into
            // it, while CurrentPath keeps its old value.
            CheckSubNode(strNodeName);
        }
        //删除指定的结点
        public bool DeleteNode(string strNodeName)
        {
            if (CurrentNode == null)
                return false;
            else if (CurrentNode.Element(strNodeName) == null)
                return false;
            else
            {
                // Removes only the first child with this name.
                CurrentNode.Element(strNodeName).Remove();
                xDoc.Save(FileName);
                return true;
            }
        }
        //删除当前结点的所有子结点
        public void DeleteAllSubNode()
        {
            // The name list is taken before any deletion. A name that appears twice is listed
            // twice, so each pass removes one of them and all are gone at the end; each deletion
            // saves the file.
            string[] strs = GetSubNodeNames();
            foreach (string str in strs)
                DeleteNode(str);
        }

       //返回当前子结点的数量
        public int GetSubNodeCount()
        {
            return GetSubNodeNames().Length;
        }
        //返回当前结点的所有字结点结点名称列表
        public string[] GetSubNodeNames()
        {
            // Gives local names in document order, with duplicates kept.
            return CurrentNode.Elements().Select(k => k.Name.LocalName).ToArray<string>();
        }

    }
}
