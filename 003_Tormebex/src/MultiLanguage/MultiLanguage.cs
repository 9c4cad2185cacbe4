/*
 * Translates the text shown on WinForms and DotNetBar controls from one XML file and switches
 * languages at run time. The file has Root/SupportLanguage entries, each with AttribName and
 * Coding attributes, and Root/<ProjectName>/<FormName>/<ControlName> nodes that hold one attribute
 * per language code. A message filter watches WM_PAINT, registers each newly opened form and
 * translates it. LoadLanguage points the shared FormNode at the form's node and walks the controls
 * recursively, matching each control's Name to a child node. The language menus save the chosen
 * code to CurrentLanguage.dat, re-translate every registered form and raise ChangeLanguage with
 * LanguageIndex.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Text;
using System.Reflection;

namespace MultiLanguage
{
    public class MultiLanguage : IMessageFilter
    {
        /// <summary>
        /// Window message number for a paint request; PreFilterMessage checks incoming messages
        /// against it.
        /// </summary>
        const int WM_PAINT = 0xf;
        public MultiLanguage(Form frmMain, string strLanguageFileName, string strProjectName)
        {
            // Registered forms; the main form is stored with value 0, and forms found later get
            // the count at the time they are added.
            dicForms = new Dictionary<Form, int>();
            dicForms.Add(frmMain, 0);
            FormClosedEventHandler handler = null;
            // The filter stays registered until the main form closes, so every form opened before
            // then is picked up by InsertForm.
            frmMain.FormClosed += handler = (senderForm, eForm) =>
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            };
            ProjectName = strProjectName;
            LanguageFile = strLanguageFileName;
            frmMainForm = frmMain;
            // From here on every message posted to this thread passes through PreFilterMessage
            // before it is dispatched.
            System.Windows.Forms.Application.AddMessageFilter(this);
        }
        /// <summary>
        /// 新建界面切换语言的菜单
        /// </summary>
        public void CreateLanguageMenu(Bar barMain)
        {
            // The parent item's Name doubles as its lookup key, so its caption comes from a node
            // of that name when the bar is translated.
            ButtonItem m_Item = new ButtonItem();
            m_Item.Name = "mnuItemDisplayLanguage";

            ButtonItem m_Item_SelectLanguage = null;
            ButtonItem m_Item_SelectAdd = null;

            // Each entry is "Language" plus a code, e.g. "LanguageENG"; the click handler strips
            // the prefix to get the code back.
            String[] strTmp = GetSupportLanguages();
            foreach (String strItem in strTmp)
            {
                m_Item_SelectLanguage = new ButtonItem();
                m_Item_SelectLanguage.Name = strItem;
                m_Item_SelectAdd = m_Item_SelectLanguage;

                m_Item.SubItems.Add(m_Item_SelectAdd);
                // Text is left empty here; a translation pass may later fill it from a node named
                // like the item.
                m_Item_SelectAdd.Click += new EventHandler(SelectDevComponentsLanguage);
            }

            barMain.Items.Add(m_Item);
        }

        /// <summary>
        /// 新建界面切换语言的菜单
        /// </summary>
        public void CreateLanguageMenu(ButtonX btnMain)
        {
            String[] strTmp = GetSupportLanguages();
            foreach (String strItem in strTmp)
            {
                // This constructor sets the item's Name from the string; btnLanguage_Click reads
                // that Name back.
                ButtonItem m_Item_SelectAdd = new ButtonItem(strItem);

                btnMain.SubItems.Add(m_Item_SelectAdd);

                m_Item_SelectAdd.Click += new EventHandler(btnLanguage_Click);
            }

        }

        /// <summary>
        /// Unlike the menu handlers, this one leaves xml loaded, so re-translation reuses the
        /// document already parsed, and it does not enable or disable any item.
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Replace removes every occurrence of the prefix, so "LanguageENG" becomes "ENG".
            Language = (sender as ButtonItem).Name.Replace("Language", "");

            SelectLanguage(Language);

            //发布翻译完毕事件
            ChangeLanguageArgs ea = new ChangeLanguageArgs(LanguageIndex);
            // LanguageIndex holds whatever the last menu translation pass set, possibly a previous
            // value if no item matched.
            this.OnChangeLanguageEvent(ea);
        }
        /// <summary>
        /// 新建界面切换语言的菜单
        /// </summary>
        public void CreateLanguageMenu(MenuStrip ms)
        {
            ToolStripMenuItem m_Item = new ToolStripMenuItem() { Name = "mnuItemDisplayLanguage" };

            String[] strTmp = GetSupportLanguages();
            foreach (String strItem in strTmp)
            {
                ToolStripMenuItem m_Item_SelectLanguage = new ToolStripMenuItem() { Name = strItem };

                m_Item.DropDownItems.Add(m_Item_SelectLanguage);

                // These items are handled by the public SelectLanguage(object, EventArgs), which
                // needs the item to sit in a drop-down under an owner item.
                m_Item_SelectLanguage.Click += new EventHandler(SelectLanguage);
            }

            ms.Items.Add(m_Item);
        }

        /// <summary>
        /// 获取XML中支持的语言
        /// </summary>
        /// <returns></returns>
        private String[] GetSupportLanguages()
        {
            // Keys are 0, 1, 2… in the order the SupportLanguage child nodes are visited, so with
            // nodes SCN then ENG the result is {"LanguageSCN", "LanguageENG"}.
            Dictionary<int, String> strLanguageDic = new Dictionary<int, string>();
            if (xml == null)
            {
                InitXml();
            }
            // Loads the document on first use; the language code read by InitXml is also set as a
            // side effect.
            XmlNode xmlProject = xml.SelectSingleNode("Root").SelectSingleNode("SupportLanguage");
            if (xmlProject != null)
            {
                foreach (XmlNode node in xmlProject)
                {
                    // Each child must carry an AttribName attribute; a child without one throws
                    // here, since there is no catch.
                    strLanguageDic.Add(strLanguageDic.Count, "Language" + node.Attributes["AttribName"].Value.Trim());
                }
            }
            if (strLanguageDic != null && strLanguageDic.Values != null)
                return strLanguageDic.Values.ToArray();
            else
                return new String[] { };
        }

        /// <summary>
        /// 为界面中所有的DataGridView控件设置列内容的切换
        /// </summary>
        /// <param name="control">父容器（Form）</param>
        private void FindDGV(Control control)
        {
            // One handler instance is created lazily and shared by every grid found in this call.
            EventHandler handler = null;
            foreach (Control c in control.Controls)
            {
                if (c is DataGridView)
                {
                    if (handler == null)
                    {
                        // Each time a grid's data source changes its columns may be rebuilt, so
                        // the headers are translated again from the current FormNode.
                        handler = (senderDgv, eDgv) => this.LoadDataGridViewLanguage(senderDgv as System.Windows.Forms.Control);
                    }
                    (c as DataGridView).DataSourceChanged += handler;
                }
                else if (c.Controls.Count > 0)
                {
                    FindDGV(c);
                }
            }
        }

        /// <summary>
        /// 菜单翻译
        /// </summary>
        /// <param name="tsi">菜单名</param>
        private void FindMenuItem(ToolStripMenuItem tsi)
        {
            // Unnamed items are never looked up, because an empty Name cannot select a node.
            XmlNode node = tsi.Name.Length > 0 ? FormNode.SelectSingleNode(tsi.Name) : null;
            if (node != null)
            {
                tsi.Text = node.Attributes[Language].Value.Trim();
            }
            // OfType skips separators and other non-menu items, which would otherwise fail the
            // cast.
            foreach (ToolStripMenuItem t in tsi.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (t.DropDownItems.Count > 0)
                {
                    FindMenuItem(t);
                }
              // Marks the currently active language entry: it is disabled so it cannot be picked
              // again, and its 1-based position is published through LanguageIndex, e.g. the
              // second entry gives 2.
              if (t.Name == "Language" + Language)
                {
                  LanguageIndex = tsi.DropDownItems.IndexOf(t) + 1;

                  t.Enabled = false;
                }
              // Items that have their own drop-down are translated twice, once as tsi in the
              // recursive call and once here; both assign the same text.
              XmlNode xmlnode = t.Name.Length > 0 ? FormNode.SelectSingleNode(t.Name) : null;
              if (xmlnode != null)
              {
                  t.Text = xmlnode.Attributes[Language].Value.Trim();
              }
            }
        }

        private void FindMenuItem(BaseItem barMain)
        {
            // Unlike the ToolStrip version this looks up even an empty Name and has no try around
            // the parent's own lookup.
            XmlNode node = FormNode.SelectSingleNode(barMain.Name);
            if (node != null)
            {
                barMain.Text = node.Attributes[Language].Value.Trim();
            }
            foreach (BaseItem t in barMain.SubItems)
            {
                if (t.SubItems.Count > 0)
                {
                    FindMenuItem(t);
                }
                if (t.Name == "Language" + Language)
                {
                    LanguageIndex = barMain.SubItems.IndexOf(t) + 1;

                    t.Enabled = false;
                }

                // A node without an attribute for the current language throws; the catch keeps the
                // remaining sub-items being processed.
                try
                {
                    XmlNode xmlnode = FormNode.SelectSingleNode(t.Name);
                    if (xmlnode != null)
                    {
                        t.Text = xmlnode.Attributes[Language].Value.Trim();
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 其它类型，如菜单，状态栏
        /// </summary>
        /// <param name="control">父容器（控件）</param>
        public void FindSpecialItem(Control control)
        {
            // Dispatches on the first matching type, so a control matching several branches only
            // gets the first; ButtonX is tested last.
            if (control is StatusStrip)
            {
                LoadStatusStripLanguage(control);
            }
            else if (control is MenuStrip)
            {
                LoadMenuStripLanguage(control);
            }
            else if (control is ListView)
            {
                LoadListViewLanguage(control);
            }
            else if (control is DataGridView)
            {
                // The double-buffer flag is set here only for DataGridViewX, but
                // LoadDataGridViewLanguage sets it again for every grid anyway.
                if(control is DataGridViewX)
                {
                    SetDoubleBuffer(control as DataGridViewX, true);
                }

                LoadDataGridViewLanguage(control);
            }
            else if (control is ComboBoxEx)
            {
                LoadComBoxExLanguage(control);
            }
            else if (control is TreeView)
            {
                LoadTreeViewLanguage(control);
            }
            else if (control is ExpandablePanel)
            {
                // The panel's children may already have been visited by FindSubcontrol; visiting
                // again reassigns the same texts.
                FindSubcontrol(control);
            }
            else if(control is ButtonX)
            {
                LoadButtonXLanguage(control as ButtonX);
            }
        }
        /// <summary>
        /// DoubleBuffered is a non-public Control property, so it is reached through reflection
        /// with Instance and NonPublic flags.
        /// </summary>
        private void SetDoubleBuffer(DataGridViewX dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }
        /// <summary>
        /// 切换ButtonX里的下拉菜单里的语言
        /// </summary>
        /// <param name="control"></param>
        private void LoadButtonXLanguage(ButtonX control)
        {
            XmlNode coNode;
            // The foreach casts every sub-item to ButtonItem, so a sub-item of another type throws
            // before the try is reached.
            foreach (ButtonItem o in control.SubItems)
            {
                try
                {
                    coNode = FormNode.SelectSingleNode(o.Name);
                    if (coNode != null)
                    {
                        // A literal backslash-n in the XML becomes a real line break, then
                        // surrounding whitespace is trimmed.
                        o.Text = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                    }
                }
                catch (Exception)
                { }

            }
        }

        /// <summary>
        /// 切换TreeView的语言
        /// </summary>
        /// <param name="control"></param>
        private void LoadTreeViewLanguage(Control control)
        {
            TreeView tv = control as TreeView;

            foreach (TreeNode node in tv.Nodes)
            {
                LoadTreeNodeLanguage(node);
            }
        }

        private void LoadTreeNodeLanguage(TreeNode tn)
        {
            // Unnamed nodes keep their text, but their children are still visited below.
            XmlNode node = tn.Name.Length > 0 ? FormNode.SelectSingleNode(tn.Name) : null;
            if (node != null)
                tn.Text = node.Attributes[Language].Value.Trim();

            // Recursion stops at leaves, so the whole tree is walked depth first.
            if (tn.Nodes == null || tn.Nodes.Count < 1)
                return;
            foreach (TreeNode context in tn.Nodes)
            {
                LoadTreeNodeLanguage(context);
            }
        }
        /// <summary>
        /// 为界面中所有控件设置Text的切换（该控件为Panel、GroupBox时，会递归调用自己搜索下级控件）
        /// </summary>
        /// <param name="control">父容器（控件）</param>
        private void FindSubcontrol(Control control)
        {
            XmlNode coNode;
            // Each child is handled in its own try, so one failing control does not stop its
            // siblings.
            foreach (Control co in control.Controls)
            {
                try
                {
                    coNode = FormNode.SelectSingleNode(co.Name);
                    if (coNode != null)
                    {
                        co.Text = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                    }
                    if (co.Controls.Count > 0)
                    {
                        FindSubcontrol(co);
                    }
                    // Runs after the generic pass so menus, grids, lists and similar controls also
                    // get their inner items translated.
                    FindSpecialItem(co);
                }
                catch (Exception)
                { }

            }
        }

        /// <summary>
        /// 与ListView相似，切换语言
        /// </summary>
        /// <param name="control"></param>
        private void LoadComBoxExLanguage(Control control)
        {
            ComboBoxEx comBox = (ComboBoxEx)control;
            int intIndex = 0;
            // Items are keyed by control name plus position, e.g. a combo named "cboMode" looks up
            // "cboMode0", "cboMode1", and so on; reordering items changes which text each one
            // gets.
            foreach (ComboItem o in comBox.Items)
            {
                XmlNode coNode = FormNode.SelectSingleNode(control.Name + intIndex.ToString());
                if (coNode != null)
                {
                    o.Text = coNode.Attributes[Language].Value.Trim();
                }
                intIndex++;
            }
        }

        /// <summary>
        /// 为DotNetBar类型的控件查找匹配的翻译字符串
        /// </summary>
        /// <param name="control"></param>
        private void FindDevComponentsSubcontrol(Bar control)
        {
            if (control == null)
                return;

            XmlNode coNode;
            // Compares the exact runtime type name, so subclasses of Bar fall into the default
            // branch and are left untouched.
            switch (control.GetType().ToString())
            {
                case "DevComponents.DotNetBar.Bar":
                    // Controls hosted in the bar are translated by the generic recursion before
                    // its items.
                    FindSubcontrol(control);
                    foreach (BaseItem it in control.Items)
                    {
                        coNode = FormNode.SelectSingleNode(it.Name);
                        if (coNode != null)
                        {
                            it.Text = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                        }

                        // Tooltips use a second node named after the item with "ToolTip" appended,
                        // e.g. "btnSave" uses "btnSaveToolTip".
                        coNode = FormNode.SelectSingleNode(it.Name + "ToolTip");
                        if (coNode != null)
                        {
                            it.Tooltip = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                        }
                        
                        // Nested items go through the BaseItem overload, which applies the same
                        // text and tooltip rules at every depth.
                        if (it.SubItems.Count > 0)
                            FindDevComponentsSubcontrol(it);
                    }
                    break;
                default:
                    break;

            }
        }

        private void FindDevComponentsSubcontrol(BaseItem control)
        {
            XmlNode coNode;
            // No try here: a matching node lacking the current language attribute throws to the
            // caller.
            foreach (BaseItem it in control.SubItems)
            {
                coNode = FormNode.SelectSingleNode(it.Name);
                if (coNode != null)
                {
                    it.Text = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                }

                coNode = FormNode.SelectSingleNode(it.Name + "ToolTip");
                if (coNode != null)
                {
                    it.Tooltip = coNode.Attributes[Language].Value.Replace(@"\n", System.Environment.NewLine).Trim();
                }

                if (it.SubItems.Count > 0)
                    FindDevComponentsSubcontrol(it);
            }
        }

        /// <summary>
        /// 获取在语言文件中的指定消息。
        /// </summary>
        /// <param name="MsgName">消息名称。</param>
        /// <returns>语言文件中的指定消息。</returns>
        public string GetMsgString(string MsgName)
        {
            try
            {
                // FormNode belongs to whichever form was translated last, so the message is looked
                // up under that form; when none is set, the main form is loaded first.
                if (FormNode == null)
                    LoadLanguage();
                XmlNode node = FormNode.SelectSingleNode(MsgName);
                if (node != null)
                {
                    // Trims before the line-break replacement, so a trailing literal backslash-n
                    // survives: "Done\n " becomes "Done" followed by a newline, whereas the
                    // control loaders would drop it.
                    return node.Attributes[Language].Value.Trim().Replace(@"\n", System.Environment.NewLine);
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string GetMsgString(string strFormName, string MsgName)
        {
			try
			{
			    if (FormNode == null)
			        LoadLanguage();
                // Looks up the named form directly, so the message does not depend on which form
                // FormNode currently points at.
                XmlNode node = xml.SelectSingleNode("Root").SelectSingleNode(ProjectName).SelectSingleNode(strFormName).SelectSingleNode(MsgName);
			    if (node != null)
			    {
			        return node.Attributes[Language].Value.Trim().Replace(@"\n", System.Environment.NewLine);
			    }
			    return "";
			}
			catch (Exception)
			{
			    // Any failure, including a missing node along the path, yields an empty string.
			    return "";
			}
		}
        /// <summary>
        /// 初始化语言翻译用到的xml节点。
        /// </summary>
        /// <param name="FormName">要从xml翻译文件中获取信息的窗口的名称。</param>
        public void InitFormNode(string FormName)
        {
            // An empty form name leaves FormNode unchanged, which is null when called from
            // LoadLanguage.
            if (FormName.Length < 1)
                return;
            XmlNode projectNode = xml.SelectSingleNode("Root");
            // Reads the saved code only when none is set; this needs InitXml to have run first,
            // since xml is used above.
            if (Language == "")
            {
                StreamReader sr = new StreamReader(Application.StartupPath + "\\CurrentLanguage.dat");
                Language = sr.ReadToEnd();
                sr.Close();
            }
            FormNode = projectNode.SelectSingleNode(ProjectName).SelectSingleNode(FormName);
        }

        private void InitXml()
        {
            // Fallback encoding, kept when no SupportLanguage entry matches the current language.
            string strEncoding = "GB2312";//初始化当前语言对应的编码
            if (Language == "")
            {
                // First run: the file is created holding "SCN", so that code becomes the starting
                // language.
                if (!File.Exists(Application.StartupPath + "\\CurrentLanguage.dat"))
                {
                    File.AppendAllText(Application.StartupPath + "\\CurrentLanguage.dat", "SCN");
                }
                StreamReader sr = new StreamReader(Application.StartupPath + "\\CurrentLanguage.dat");
                    Language = sr.ReadToEnd();
                // An empty file falls back to "ENG".
                if (Language == "")
                {
                    Language = "ENG";
                }
                sr.Close();
            }

            xml = new XmlDocument();
            XmlDocument xmldoc = new XmlDocument();
            // A second document is parsed only to read the encoding; xml itself is loaded
            // separately below.
            xmldoc.Load(LanguageFile);

            XmlNode projectNode = xmldoc.SelectSingleNode("Root").SelectSingleNode("SupportLanguage");
            // Stops at the first entry whose AttribName equals the current code and takes its
            // Coding attribute.
            foreach (XmlNode node in projectNode)
            {
                if (node.Attributes["AttribName"].Value == Language)
                {
                    strEncoding = node.Attributes["Coding"].Value;
                    break;
                }
            }
            // The encoding is only stored in LanguageEncode; both Load calls rely on the XML
            // file's own encoding declaration.
            LanguageEncode = strEncoding;
            xml.Load(LanguageFile);
        }

        /// <summary>
        /// 向翻译类的翻译列表中加入新界面。
        /// </summary>
        /// <returns>如果项目中有新窗口，则为真；否则为假。</returns>
        private bool InsertForm()
        {

            // Called on every paint message, so the loop runs often; only forms not yet in
            // dicForms are processed.
            IEnumerable<Form> openedItems = System.Windows.Forms.Application.OpenForms.Cast<Form>();
            foreach (Form item in openedItems)
            {
                if (!dicForms.Keys.Contains(item))
                {
                    // The value is the count at insertion time, so after removals it can repeat:
                    // forms 0, 1 and 2, close form 1, and the next form gets 2 again.
                    dicForms.Add(item, dicForms.Count);
                    FormClosedEventHandler handler = null;
                    // Closing a form removes it so SelectLanguage no longer translates a disposed
                    // form.
                    item.FormClosed += handler = (senderItem, eItem) => dicForms.Remove(item);
                    // Translating here also points FormNode at the new form.
                    LoadLanguage(item);
                }
            }
            return true;
        }

        /// <summary>
        /// 切换DataGridView的语言
        /// </summary>
        /// <param name="control"></param>
        private void LoadDataGridViewLanguage(Control control)
        {
            // Reflection is used for any grid type, since DoubleBuffered is not public.
            Type dgvType = control.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(control, true, null);

            DataGridView dg = (DataGridView)control;
            foreach (DataGridViewColumn dgc in dg.Columns)
            {
                try
                {
                    String strColName = dgc.Name;
                    // Spaces are stripped from the column name before lookup, e.g. "Unit Price"
                    // looks up "UnitPrice".
                    XmlNode xmlnode = FormNode.SelectSingleNode(strColName.Replace(" ", ""));
                    if (xmlnode != null)
                    {
                        dgc.HeaderText = xmlnode.Attributes[Language].Value.Trim();
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 切换界面显示的语言，所有在翻译帮助类里的界面都会相继切换过来
        /// </summary>
        public void LoadLanguage()
        {
            LoadLanguage(frmMainForm);
        }

        /// <summary>
        /// 界面加载时的调用的方法，用于切换界面上控件的语言，如果在界面上增加新的控件，一定要在这里增加相应的设置，;如果是菜单行的相关菜单，则要和Xml文件上相关菜单的Name一致
        /// </summary>
        /// <param name="form">传入的窗体</param>
        public void LoadLanguage(Form form)
        {
            if (form == null || form.Name.Length < 1)
                return;
            // Cleared first so that, if the form has no node, later lookups do not hit the
            // previous form's node.
            FormNode = null;
            if (xml == null)
            {
                // A null xml, set by the menu handlers, forces the file and saved language to be
                // re-read.
                InitXml();
            }
            if (File.Exists(LanguageFile))
            {

                InitFormNode(form.Name);
                if (FormNode != null)
                {
                    // The reserved child name "this" holds the form's own caption.
                    XmlNode formThis = FormNode.SelectSingleNode("this");
                    if (formThis != null)
                        form.Text = formThis.Attributes[Language].Value.Trim();
                    XmlNode node;

                    foreach (Control co in form.Controls)
                    {
                        node = null;
                        if (co.Name.Length > 0)
                            node = FormNode.SelectSingleNode(co.Name);

                        if (node != null)
                            co.Text = node.Attributes[Language].Value.Trim();

                        string strControl = co.GetType().ToString();
                        // Only framework containers with children are recursed generically;
                        // DevComponents controls are recursed below even when they have no
                        // children.
                        if (strControl.StartsWith("System") && co.Controls.Count > 0)
                        {
                            FindSubcontrol(co);
                        }
                        else if (strControl.StartsWith("DevComponents"))
                        {
                            if (co is Bar)
                                FindDevComponentsSubcontrol(co as Bar);
                            else
                                FindSubcontrol(co);
                        }

                        // Every top-level control also gets the type-specific pass, whatever
                        // branch ran above.
                        FindSpecialItem(co);
                    }
                }
            }
        }

        /// <summary>
        /// 切换ListView的语言，其中ListView对应的属性包括Columns和Items
        /// </summary>
        /// <param name="control">列表控件</param>
        private void LoadListViewLanguage(Control control)
        {
            // One try covers the whole list, so the first failing column or item ends the pass and
            // later entries keep their text.
            try
            {
                XmlNode xmlnode;
                ListView lv = (ListView)control;
                foreach (ColumnHeader item in lv.Columns)
                {
                    xmlnode = FormNode.SelectSingleNode(item.Name);
                    if (xmlnode != null)
                    {
                        item.Text = xmlnode.Attributes[Language].Value.Trim();
                    }
                }
                // Items are matched by Name, the same key scheme as columns.
                foreach (ListViewItem item in lv.Items)
                {
                    xmlnode = FormNode.SelectSingleNode(item.Name);
                    if (xmlnode != null)
                    {
                        item.Text = xmlnode.Attributes[Language].Value.Trim();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 切换界面上菜单的语言
        /// </summary>
        /// <param name="control">传入的控件，其实它相当于一个容器，其中包括菜单集合对象MenuStrip</param>
        private void LoadMenuStripLanguage(Control control)
        {
            MenuStrip m = (MenuStrip)control;
            for (int i = 0; i < m.Items.Count; i++)
            {
                ToolStripItem ms = m.Items[i];
                ToolStripMenuItem MenuItem = ms as ToolStripMenuItem;
                // Separators, combo boxes and other non-menu items at the top level are skipped.
                if (MenuItem == null) continue;
                XmlNode node = MenuItem.Name.Length > 0 ? FormNode.SelectSingleNode(MenuItem.Name) : null;
                if (node != null)
                {
                    MenuItem.Text = node.Attributes[Language].Value.Trim();
                }
                // Walks the drop-down, which also disables the active language entry and sets
                // LanguageIndex.
                FindMenuItem(MenuItem);
            }

        }

        /// <summary>
        /// 切换界面状态栏的语言
        /// </summary>
        /// <param name="control">传入的控件，其实它相当于一个容器，其中包括StatusStrip</param>
        private void LoadStatusStripLanguage(Control control)
        {
            StatusStrip sts = (StatusStrip)control;
            // Every strip item is looked up by Name; items inside drop-downs on the strip are not
            // visited.
            for (int i = 0; i < sts.Items.Count; i++)
            {
                ToolStripItem stt = sts.Items[i];

                XmlNode node = stt.Name.Length > 0 ? FormNode.SelectSingleNode(stt.Name) : null;
                if (node != null)
                {
                    stt.Text = node.Attributes[Language].Value.Trim();
                }
            }
        }

        protected virtual void OnChangeLanguageEvent(ChangeLanguageArgs e)
        {
            // With no subscriber the event is simply not raised.
            if (ChangeLanguage != null)
            {
                ChangeLanguage(this, e);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Paint messages are a convenient hook because every newly shown form paints soon
            // after it opens.
            if (m.Msg == WM_PAINT)
            {
                this.InsertForm();
            }
            // Returning false lets every message continue to its window unchanged.
            return false;
        }

        /// <summary>
        /// 保存当前语言
        /// </summary>
        /// <param name="strEncoding">语言编码</param>
        private void SelectLanguage(string strEncoding)
        {
            Language = strEncoding;
            // The code is saved before re-translation so it persists for the next start, when
            // InitXml reads it.
            StreamWriter sr = new StreamWriter(Application.StartupPath + "\\CurrentLanguage.dat");
            sr.Write(Language);
            sr.Close();
            // Re-translates every registered form; the ToolStrip menu pass along the way updates
            // LanguageIndex and disables the chosen entry.
            foreach (Form item in dicForms.Keys)
            {
                LoadLanguage(item);
            }
        }

        /// <summary>
        /// 菜单中选择对应的语言
        /// </summary>
        /// <param name="sender">触发源菜单项</param>
        /// <param name="e"></param>
        public void SelectLanguage(object sender, EventArgs e)
        {
            // Forces LoadLanguage to reload the file through InitXml.
            xml = null;
            ToolStripMenuItem ms = (ToolStripMenuItem)sender;

            // Starts from the control hosting the menu strip, which needs the clicked item to sit
            // under an owner item.
            Control c = ms.OwnerItem.Owner.Parent;//用于找到菜单的上一级控件
            ToolStripMenuItem msi = (ToolStripMenuItem)ms.OwnerItem;
            // All siblings are enabled first; the chosen one is disabled again after translation.
            foreach (ToolStripMenuItem it in msi.DropDownItems)
            {
                it.Enabled = true;
            }
            // Climbs parent controls until a Form is reached; only then is the language applied.
            while (true)
            {
                if (c is Form)//菜单控件在窗体上，此时是找到最顶层的容器，也是找到了调用方法的容器
                {
                    // The item Name minus the prefix is the language code, e.g. "LanguageSCN"
                    // gives "SCN".
                    Language = ms.Name.Replace("Language", "");
                    SelectLanguage(Language);
                    ms.Enabled = false;
                    //发布翻译完毕事件
                    ChangeLanguageArgs ea = new ChangeLanguageArgs(LanguageIndex);
                    this.OnChangeLanguageEvent(ea);
                    break;
                }
                c = c.Parent;
            }
        }

        /// <summary>
        /// 菜单中选择对应的语言
        /// </summary>
        /// <param name="sender">触发源菜单项</param>
        /// <param name="e"></param>
        private void SelectDevComponentsLanguage(object sender, EventArgs e)
        {
            // Same sequence as the ToolStrip handler: reset the document, re-enable the sibling
            // items, apply the code taken from the item's Name, then disable the chosen item and
            // raise the event.
            xml = null;
            PopupItem pi = sender as PopupItem;
            BaseItem bi = pi.Parent;
            // Siblings are taken from the clicked item's parent, which is the language menu built
            // by CreateLanguageMenu(Bar).
            foreach (BaseItem it in bi.SubItems)
            {
                it.Enabled = true;
            }
            Control c;
            for (c = (Control)bi.GetOwner(); c.Parent != null; c = c.Parent)
            {
            }

            {
                Language = pi.Name.Replace("Language", "");
                SelectLanguage(Language);
                pi.Enabled = false;
                //发布翻译完毕事件
                ChangeLanguageArgs ea = new ChangeLanguageArgs(LanguageIndex);
                // The Bar menu pass does not set LanguageIndex, so the index is whatever the last
                // ToolStrip menu pass set.
                this.OnChangeLanguageEvent(ea);
            }
        }

        /// <summary>
        /// 用于实现翻译事件发送的类
        /// </summary>
        public class ChangeLanguageArgs : EventArgs
        {
            /// <summary>
            /// 翻译列表中对应的语言编号
            /// </summary>
            public readonly int LanguageIndex;

            /// <summary>
            /// 指示有翻译事件发生时，包含有关当前事件信息的实例
            /// </summary>
            /// <param name="languageIndex"></param>
            public ChangeLanguageArgs(int languageIndex)
            {
                // A 1-based position in the language menu, or the previous value if no matching
                // entry was found.
                this.LanguageIndex = languageIndex;
            }
        }

        /// <summary>
        /// 事件委托。此处使用命名约定。
        /// </summary>
        /// <param name="sender">此事件的发送方对象。</param>
        /// <param name="e">与事件有关的信息</param>
        public delegate void ChangeLanguageEventHandler(object sender, ChangeLanguageArgs e);

        #region 事件声明
        /// <summary>
        /// 声明此类的事件
        /// </summary>
        public event ChangeLanguageEventHandler ChangeLanguage;
        #endregion

        /// <summary>
        /// 存储了界面和对应的整型
        /// </summary>
        Dictionary<System.Windows.Forms.Form, int> dicForms;


        /// <summary>
        /// 界面的翻译字符串节点
        /// </summary>
        public XmlNode FormNode;

        /// <summary>
        /// Target of the parameterless LoadLanguage, and the form whose closing unregisters the
        /// filter.
        /// </summary>
        Form frmMainForm;
        /// <summary>
        /// Current language code, used as the attribute name in every lookup; empty until it is
        /// read from CurrentLanguage.dat.
        /// </summary>
        public String Language = "";
        /// <summary>
        /// Encoding name taken from the matching SupportLanguage entry, or GB2312 by default.
        /// </summary>
        public String LanguageEncode = "";
        public String LanguageFile = "";
        /// <summary>
        /// 1-based position of the active language in the menu, sent with ChangeLanguage.
        /// </summary>
        public int LanguageIndex = 0;
        public String ProjectName = "";
        /// <summary>
        /// The parsed translation file; null means the next use reloads it.
        /// </summary>
        XmlDocument xml = null;
    }
}
