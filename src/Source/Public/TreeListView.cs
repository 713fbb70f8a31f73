/*
 * Wraps a GlacialTreeList in a user control and gives subclasses a set of virtual hooks for
 * loading, matching, renaming, checking, dragging and deleting nodes. InitTreeLoad and RefreshView
 * clear the tree and fill it through LoadNodeChildren, optionally level by level. FindSpecialNode
 * walks the tree with CompareNode so that a data object can be selected again after a reload.
 * Renaming works in stages: AddNewNode or ColumnIsChecked marks a cell, the cell's next paint
 * shows tBoxName over it, and hiding the box commits the text through UpdateNodeText. pEditCtrl is
 * the shared flag for an edit in progress, and OnCheckedChange suppresses re-entry while check
 * states propagate. Dragging is armed on mouse down, started on mouse move, and finished through
 * NodeChangeParent on drop.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GlacialComponents.Controls.GlacialTreeList;
using System.Collections;

namespace controll.Source.Public
{
    /// <summary>
    /// Base tree-list control. Each virtual hook's default does nothing or refuses, so a plain
    /// instance loads no nodes, finds no matches, and blocks both drag and drop.
    /// </summary>
    public class TreeListView : UserControl
    {
        private const int OPEN_EDIT_WINDOW_FLAG = 0x04c92504 ;

        /// <summary>
        /// Tag of the first selected node, saved by RefreshView before the rebuild so that the same
        /// data can be selected again afterwards.
        /// </summary>
        protected object SelectedObject; 
        /// <summary>
        /// Fetched again from the database on every RefreshView, before the tree is rebuilt.
        /// </summary>
        protected SysBaseInfo SysInformation;
        /// <summary>
        /// Backing flag for CompactedMode. Assigning it through the property also rebuilds the
        /// columns.
        /// </summary>
        protected bool _CompactedMode;
        /// <summary>
        /// When true, hovering selects nodes and SelectedChange comes from node clicks instead of
        /// from SelectedIndexChanged.
        /// </summary>
        protected bool _BrowserMode;
        /// <summary>
        /// When true, BeforeDrawRow paints the background of the whole row, including selected and
        /// alternating rows.
        /// </summary>
        private bool _SelectAllColumn = true;
        /// <summary>
        /// Non-null while an in-place edit is pending or shown. AddNewNode refuses to run while it
        /// is set, AfterDrawCell positions it, Paint hides it once its cell scrolls away, and
        /// tBoxName_VisibleChanged clears it.
        /// </summary>
        protected Control pEditCtrl;
        /// <summary>
        /// BrdMode list loaded by InitCboxMode. Combo box index i+1 corresponds to ModeList[i],
        /// because index 0 holds a blank entry.
        /// </summary>
        protected ArrayList ModeList;
        protected bool _AllowDrag;

        /// <summary>
        /// When true, InitTreeLoad descends into every loaded child, and DragDrop reloads the drop
        /// target's subtree.
        /// </summary>
        protected bool _ReclusiveLode = true;
        /// <summary>
        /// Last mouse position in the list's client coordinates, updated on every mouse move.
        /// </summary>
        protected Point MousePoint = new Point(0, 0);
        /// <summary>
        /// Set to false while TreeList_AfterCheck pushes states up and down, so the CheckState
        /// assignments it makes do not re-enter that handler.
        /// </summary>
        protected bool OnCheckedChange = true;
        /// <summary>
        /// Column of the cell under the editor, recorded when the editor is first shown.
        /// TreeList_Paint uses it to find that cell's rectangle again.
        /// </summary>
        private int CurrentEditCol;
        /// <summary>
        /// Armed by MouseDown on an already selected, draggable node. MouseMove starts the drag if
        /// the left button is still down, and any move without the left button disarms it.
        /// </summary>
        private bool Draging = false;
        protected TextBox tBoxName;
        protected GlacialTreeList TreeList;
        protected ComboBox cBoxBrdMode;
        private IContainer components;


        public TreeListView() 
        {
            this.InitializeComponent();
            
        }



        /// <summary>
        /// Hook for building the list's columns. It runs each time CompactedMode is assigned.
        /// </summary>
        [Category("Custom"), Description("FolderOnlyMode")]
        protected virtual void InitTreeViewColumn()
        {
        }


        /// <summary>
        /// The setter calls InitTreeViewColumn on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool CompactedMode
        {
            get
            {
                return this._CompactedMode;
            }
            set
            {
                this._CompactedMode = value;
                this.InitTreeViewColumn();
            }
        }

        [Category("Custom"), Description("Define whether highlight all columns when a row is selected")]
        public bool SelectAllColumn
        {
            get
            {
                return _SelectAllColumn;
            }
            set
            {
                _SelectAllColumn = value;
            }
        }

        [Category("Custom"), Description("AllowNodeDrag")]
        public bool AllowNodeDrag
        {
            get
            {
                return this._AllowDrag;
            }
            set
            {
                this._AllowDrag = value;
            }
        }

        /// <summary>
        /// Passes straight through to the inner list's AllowDrop, which the designer sets to true.
        /// </summary>
        [Category("Custom"), Description("AllowNodeDrop")]
        public bool AllowNodeDrop
        {
            get
            {
                return this.TreeList.AllowDrop;
            }
            set
            {
                this.TreeList.AllowDrop = value;
            }
        }

        /// <summary>
        /// Turning browser mode on forces single selection. Turning it off leaves MultiSelect as it
        /// was.
        /// </summary>
        [Category("Custom"), Description("_BrowserMode")]
        public bool BrowserMode
        {
            get
            {
                return this._BrowserMode;
            }
            set
            {
                this._BrowserMode = value;
                if (this._BrowserMode)
                {
                    this.TreeList.MultiSelect = false;
                }
            }
        }

        [Category("Custom"), Description("LoadSubNode")]
        public bool LoadSubNode
        {
            get
            {
                return this._ReclusiveLode;
            }
            set
            {
                this._ReclusiveLode = value;
            }
        }


       
        /// <summary>
        /// Passes through to the inner list. Enabling BrowserMode sets this back to false.
        /// </summary>
        [Category("Custom"), Description("MultiSelect")]
        public bool MultiSelect
        {
            get
            {
                return this.TreeList.MultiSelect;
            }
            set
            {
                this.TreeList.MultiSelect = value;
            }
        }

        /// <summary>
        /// Raised by TreeList_MouseDoubleClick with the node's Tag as the sender.
        /// </summary>
        public event EventHandler DoubleSelected;

        #region 成员事件

        /// <summary>
        /// Reloads the mode list, then fills the combo box with a blank first item followed by the
        /// mode names in list order. That order is why GetModeIndex adds one to the list position.
        /// </summary>
        protected void InitCboxMode()
        {
            this.ModeList = MysqlAccess.MySql.DB_GetBrdModeList(0);
            this.cBoxBrdMode.Items.Clear();
            this.cBoxBrdMode.Items.Add("");
            foreach (BrdMode mMode in this.ModeList)
            {
                cBoxBrdMode.Items.Add(mMode.Name);
            }
        }

        /// <summary>
        /// Linear search that returns the name of the first mode with a matching ID. It returns
        /// null when the list has not been loaded or no mode matches.
        /// </summary>
        protected string GetModeName(int ModeID)
        {
            string Name = null;

            if (this.ModeList == null)
            {
                return Name;
            }

            foreach (BrdMode mMode in this.ModeList)
            {
                if (mMode.ModeID == ModeID)
                {
                    Name = mMode.Name;
                    break;
                }
            }

            return Name;
        }

        /// <summary>
        /// Converts a mode ID to its combo box index. For IDs [5,7,9], ModeID 7 stops the loop at 1
        /// and returns 2, the item after the blank and 5. An ID that is not found leaves Index at
        /// 3, which is at least Count, so 0 is returned, the blank item. A null list also returns
        /// 0.
        /// </summary>
        protected int GetModeIndex(int ModeID)
        {
            int Index = 0;

            if (this.ModeList == null)
            {
                return Index;
            }


            for (Index = 0; Index < this.ModeList.Count; Index++)
            {
                if (((BrdMode)this.ModeList[Index]).ModeID == ModeID)
                {
                    break;
                }
            }

            if (Index >= this.ModeList.Count)
            {
                return 0;
            }


            return Index+1;
        }


        /// <summary>
        /// Raised on selection change outside browser mode, and in browser mode when an already
        /// selected node is clicked.
        /// </summary>
        public event EventHandler SelectedChange;

        protected virtual void TreeListView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Matching test used by FindTreeNode. The default returns false, so no search ever finds a
        /// node.
        /// </summary>
        protected virtual bool CompareNode(GTLTreeNode Node, object Data)
        {
            return false;
        }

        /// <summary>
        /// Called by InitTreeLoad right after the node's children are cleared. A null Node stands
        /// for the root level, so an override adds to TreeList.Nodes in that case and to Node.Nodes
        /// otherwise.
        /// </summary>
        protected virtual void LoadNodeChildren(GTLTreeNode Node)
        {
            return ;
        }

        /// <summary>
        /// Called when the editor is hidden. Returning true replaces the node's text with the box
        /// text. Returning false keeps the old text and removes the node if its Tag is null. The
        /// default accepts every edit.
        /// </summary>
        protected virtual bool UpdateNodeText(GTLTreeNode Node, string Text)
        {
            return true;
        }

        /// <summary>
        /// MouseDown arms a drag only when this returns true, so the default disables dragging.
        /// </summary>
        protected virtual bool IsSelectedNodeDragable()
        {
            return false;
        }

        /// <summary>
        /// Asked on every DragOver to choose Move or None. Node is null when the pointer is over no
        /// node.
        /// </summary>
        protected virtual bool IsNodewDropable(GTLTreeNode Node)
        {
            return false;
        }

        /// <summary>
        /// Asked once for each dragged node. A true result causes the node to be removed from its
        /// current place. TargetNode is null for a drop on empty space.
        /// </summary>
        protected virtual bool NodeChangeParent(GTLTreeNode SrcNode, GTLTreeNode TargetNode)
        {
            return false;
        }

        protected virtual bool IsNodeEditable(GTLTreeNode Node, int Column)
        {
            return false;
        }


        /// <summary>
        /// RemoveTreeNode takes the node off the view only when this returns true.
        /// </summary>
        protected virtual bool DeleteTreeNode(GTLTreeNode Node)
        {
            return false;
        }

        /// <summary>
        /// Runs after an indeterminate click has been turned into Unchecked and before propagation.
        /// It therefore sees the clicked node's new state while children and parents still hold
        /// their old states.
        /// </summary>
        protected virtual void UpdateTreeChecked(GTLTreeNode Node)
        {

        }

        protected virtual void UpdateNodeDisplay(GTLTreeNode Node)
        {

        }

        protected virtual void EvaluateMenuItems()
        {

        }

        /// <summary>
        /// Pre-order traversal: each node is refreshed before its children.
        /// </summary>
        protected void UpdateSubTreeDisplay(GTLTreeNode Node)
        {
            if (Node == null)
            {
                return;
            }

            UpdateNodeDisplay(Node);
            foreach (GTLTreeNode tmpNode in Node.Nodes)
            {
                UpdateSubTreeDisplay(tmpNode);
            }
        }

        /// <summary>
        /// Starts a rename of column 0; other columns are ignored. Hiding a visible previous editor
        /// fires tBoxName_VisibleChanged, which commits that edit and clears pEditCtrl before it is
        /// set again below. The cell's Tag marks it for AfterDrawCell, and the box's Tag holds the
        /// node. The box must stay hidden here, because AfterDrawCell shows only a hidden editor.
        /// The invalidate makes that paint happen.
        /// </summary>
        protected virtual void ColumnIsChecked(GTLTreeNode Node, int Column)
        {
            if (Column == 0)
            {
                if (this.pEditCtrl != null)
                {
                    this.pEditCtrl.Visible = false;
                }

                this.pEditCtrl = this.tBoxName;

                Node.SubItems[0].Tag = this.tBoxName;
                this.tBoxName.Visible = false;
                this.tBoxName.Tag = Node;
                this.tBoxName.Text = Node.SubItems[0].Text;
               
                this.TreeList.Invalidate(this.TreeList.GetSubItemRect(Column, Node),true);
               
               
            }

        }

        /// <summary>
        /// The loop expands the node itself and every ancestor, so the match is visible. When there
        /// is no match, including a null Data, the selection stays cleared and the selection
        /// handler is called directly with null arguments to report the empty selection.
        /// </summary>
        public void SetSelectNode(object Data)
        {
            GTLTreeNode Node = null;
            GTLTreeNode TmpNode = null;
            Node = this.FindSpecialNode(null, Data);

            if (Node != null)
            {
                TmpNode = Node;
                while (TmpNode != null)
                {
                    TmpNode.Expand();
                    TmpNode = TmpNode.ParentNode;
                }
            }

            this.TreeList.SelectedNodes.Clear();

            if (Node != null)
            {
                Node.Selected = true;
            }
            else
            {
                this.TreeList_SelectedIndexChanged(this.TreeList, null);
            }




        }

        /// <summary>
        /// Clears the selection in every case, even when it returns null. It returns null when Data
        /// is not found, when the node is at root level, or when the parent has no Tag.
        /// </summary>
        public object SetSelectParentNode(object Data)
        {
            GTLTreeNode Node = null; 
            Node = this.FindSpecialNode(null, Data);
            this.TreeList.SelectedNodes.Clear();

            if (Node == null)
            {
                return null;
            }

            if (Node.ParentNode == null || Node.ParentNode.Tag ==null)
            {
                return null;
            }

            Node.ParentNode.Selected = true;

            return Node.ParentNode.Tag;

        }

        /// <summary>
        /// Full path of the first selected node, or null when nothing is selected.
        /// </summary>
        public string GetSelectedNodePath()
        {
            if (this.TreeList.SelectedNodes.Count == 0)
            {
                return null ;
            }


            return this.TreeList.SelectedNodes[0].FullPath;
        }

        /// <summary>
        /// EvaluateMenuItems always runs first. The event is raised only outside browser mode, and
        /// e is null when called from SetSelectNode. Any exception thrown during the event call is
        /// swallowed by the empty catch.
        /// </summary>
        protected void TreeList_SelectedIndexChanged(object sender, GTSelectionChangedEventArgs e)
        {
            this.EvaluateMenuItems();

            try
            {
                if (!this._BrowserMode)
                {
                    this.SelectedChange(sender, e);
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        //绘制
        private void TreeList_BeforeDrawColumn(object source, GTLDrawArgs args)
        {
            
        }

        /// <summary>
        /// The row parity comes from the pixel offset. For example, Top 48 with RowHeight 24 gives
        /// row 2, which is even and gets AlternateBackground. Top 24 gives row 1, which is odd and
        /// gets BackColor. Selected rows use SelectionColor while the list has focus and
        /// UnfocusedSelectionColor otherwise.
        /// </summary>
        private void TreeList_BeforeDrawRow(object source, GTLDrawArgs args)
        {
            if (!this._SelectAllColumn)
            {
                return;
            }

            GlacialTreeList treelist = (GlacialTreeList)source;
            int rowIndex = args.ClientRect.Top / treelist.RowHeight;
            Brush brush;

            if (args.TreeNode.Selected)
            {
                if (this.TreeList.Focused)
                {
                    brush = new SolidBrush(treelist.SelectionColor);
                }
                else
                {
                    brush = new SolidBrush(treelist.UnfocusedSelectionColor);
                }
            }
            else if ((rowIndex & 0x01) == 0)
            {
                brush = new SolidBrush(treelist.AlternateBackground);
            }
            else
            {
                brush = new SolidBrush(treelist.BackColor);
            }

            args.Graphics.FillRectangle(brush, args.ClientRect);
        }


        /// <summary>
        /// Returns null while another edit is pending. The method appends one empty sub-item per
        /// column and expands the parent so that the new node is visible. It then starts a rename
        /// at once. The new node has a null Tag, so a rejected rename removes it again.
        /// </summary>
        protected GTLTreeNode AddNewNode(GTLTreeNode Parent, string Title)
        {
            GTLTreeNode Node;

            if (this.pEditCtrl != null)
            {
                return null;
            }


            Node = new GTLTreeNode(Title);

            for (int i = 0; i < this.TreeList.Columns.Count; i++)
            {
                Node.SubItems.Add("");
            }

            this.TreeList.BeginUpdate();
            if (Parent == null)
            {
                this.TreeList.Nodes.Add(Node);
            }
            else
            {
                Parent.Expand();
                Parent.Nodes.Add(Node);
            }
            this.TreeList.EndUpdate();

            this.ColumnIsChecked(Node, 0);

            return Node;
        }

        /// <summary>
        /// Same as the overload above, except that the parent is the first selected node, or the
        /// root level when nothing is selected.
        /// </summary>
        protected GTLTreeNode AddNewNode( string Title)
        {
            GTLTreeNode Node = null;

            if (this.pEditCtrl != null)
            {
                return null;
            }


            if (this.TreeList.SelectedNodes.Count > 0)
            {
                Node = this.TreeList.SelectedNodes[0];
            }
            GTLTreeNode newNode = new GTLTreeNode(Title);

            for (int i = 0; i < this.TreeList.Columns.Count; i++)
            {
                newNode.SubItems.Add("");
            }

            this.TreeList.BeginUpdate();
            if (Node == null)
            {
                this.TreeList.Nodes.Add(newNode);
            }
            else
            {
                Node.Expand();
                Node.Nodes.Add(newNode);
            }
            this.TreeList.EndUpdate();

            this.ColumnIsChecked(newNode, 0);

            return newNode;
        }

        /// <summary>
        /// Acts only on a cell whose Tag is set while an edit is pending. On the first show it
        /// sizes the editor to the cell, parents it to the list, shows it and focuses it. On later
        /// paints the editor follows the cell as the list scrolls.
        /// </summary>
        private void TreeList_AfterDrawCell(object source, GTLDrawArgs args)
        {
            GTLTreeNode Node = args.TreeNode;
            int Column = args.ColumnIndex;
            if (pEditCtrl != null && Node.SubItems[Column].Tag!= null)
            {
                Rectangle cellRect = args.ClientRect;

                // The cell's Tag is the editor only until this first show: Mono repaints the list
                // while hiding the editor, before VisibleChanged ends the edit, and that paint
                // must not show it again.
                if (!this.pEditCtrl.Visible && Node.SubItems[Column].Tag == this.pEditCtrl)
                {
                    // Replacing the Tag with this control keeps the cell marked for repositioning
                    // while no longer matching the editor.
                    Node.SubItems[Column].Tag = this;
                    this.CurrentEditCol = Column;
                    this.pEditCtrl.Bounds = cellRect;
                    this.pEditCtrl.Parent = this.TreeList;
                    this.pEditCtrl.Visible = true;
                    this.pEditCtrl.Focus();
                }
                else
                {
                    // If the editor would extend past the list's Bottom, its bottom edge is
                    // aligned with the cell's bottom. For example, Top 90 plus Height 20 gives
                    // 110, which is more than 100, so Y becomes cellRect.Bottom - 20.
                    if (this.pEditCtrl.Location != cellRect.Location)
                    {
                        if((cellRect.Top+this.pEditCtrl.Height) > this.TreeList.Bottom)
                        {
                            this.pEditCtrl.Location = new Point(cellRect.Left,cellRect.Bottom-this.pEditCtrl.Height);
                        }
                        else
                            this.pEditCtrl.Location = cellRect.Location;
                    }
                    

                }


            }
        }


        /// <summary>
        /// Losing focus hides the box, and hiding it commits the edit through
        /// tBoxName_VisibleChanged.
        /// </summary>
        private void tBoxName_Leave(object sender, System.EventArgs e)
        {
            this.tBoxName.Visible = false;
        }

        /// <summary>
        /// Called after a node's children have been loaded, or after its whole subtree when loading
        /// is recursive. Node is null for the root level.
        /// </summary>
        protected virtual void  NodeLoadComplete(GTLTreeNode Node)
        {

        }

        /// <summary>
        /// Clears and reloads one level, or the whole root level when Node is null. With recursion,
        /// each child is loaded the same way and then collapsed, so every node ends up collapsed.
        /// Without recursion, only one level is loaded and nothing is collapsed. NodeLoadComplete
        /// runs last.
        /// </summary>
        protected  void InitTreeLoad(GTLTreeNode Node)
        {

            if (Node == null)
            {
                this.TreeList.Nodes.Clear();
            }
            else
                Node.Nodes.Clear();

            
            this.LoadNodeChildren(Node);

            if (this._ReclusiveLode)
            {
                if (Node == null)
                {
                    foreach (GTLTreeNode tmpNode in this.TreeList.Nodes)
                    {
                        this.InitTreeLoad(tmpNode);
                    }
                }
                else
                {
                    foreach (GTLTreeNode tmpNode in Node.Nodes)
                    {
                        this.InitTreeLoad(tmpNode);
                    }
                    Node.Collapse();
                }

            }

            this.NodeLoadComplete(Node);
        }

        /// <summary>
        /// Remembers the first selected Tag, rebuilds from the root, and then reselects through
        /// CompareNode. If nothing matches, the selection ends up empty.
        /// </summary>
        protected virtual void RefreshView()
        {

            this.SysInformation = MysqlAccess.MySql.DB_GetSysBaseInfo();

            if (this.TreeList.SelectedNodes.Count == 0)
            {
                this.SelectedObject = null;
            }
            else
                this.SelectedObject = this.TreeList.SelectedNodes[0].Tag;

            this.TreeList.Nodes.Clear();
            this.InitTreeLoad(null);
            this.SetSelectNode(this.SelectedObject);



        }

        #region 拖拉事件

        /// <summary>
        /// Every press disarms any earlier drag. A press on empty space deselects all nodes.
        /// Non-left buttons stop there.
        /// </summary>
        private void TreeList_MouseDown(object sender, MouseEventArgs e)
        {
            this.Draging = false;
            GTLTreeNode Node = TreeList.GetNodeAt(e.X, e.Y);

            if (Node == null)
            {
                foreach (GTLTreeNode tmpNode in this.TreeList.SelectedNodes)
                {
                    tmpNode.Selected = false;
                }

                return;

            }

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return ;
            }

            // A drag is armed only from a node that was already selected before this press.
            if (Node.Selected && this.IsSelectedNodeDragable())
            {
                this.Draging = true;
            }

        }

        /// <summary>
        /// The drag data is the source GlacialTreeList, as passed by MouseMove. Each of its
        /// selected nodes that NodeChangeParent accepts is removed from its place. Any node in this
        /// list that CompareNode matches to the same Tag is then removed as well.
        /// </summary>
        private void TreeList_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Point clientPoint = ((GlacialTreeList)sender).PointToClient(new Point(e.X, e.Y));
                GTLTreeNode targeNode = TreeList.GetNodeAt(clientPoint.X, clientPoint.Y);
                GlacialTreeList dragList = (GlacialTreeList)e.Data.GetData(typeof(GlacialTreeList));


                
                
                    foreach (GTLTreeNode srcNode in dragList.SelectedNodes)
                    {
                        if (!this.NodeChangeParent(srcNode, targeNode))
                        {
                            continue;
                        }
                        
                        if (srcNode.ParentNode == null)
                        {
                            srcNode.TreeList.Nodes.Remove(srcNode);
                        }
                        else
                        {
                            srcNode.ParentNode.Nodes.Remove(srcNode);
                        }

                        GTLTreeNode oldNode = this.FindSpecialNode(null, srcNode.Tag);
                        

                        if (oldNode == null)
                        {
                            continue;
                        }

                        if (oldNode.ParentNode == null)
                        {
                            oldNode.TreeList.Nodes.Remove(oldNode);
                        }
                        else
                        {
                            oldNode.ParentNode.Nodes.Remove(oldNode);
                        }

                        

                    }


                // Moved nodes reappear only through this reload of the target subtree, or of the
                // whole tree for a drop on empty space. LoadNodeChildren supplies them from the
                // updated data. Any exception skips the remaining steps, but the cursor is still
                // reset below.
                if (this._ReclusiveLode)
                {
                
                    if (targeNode == null)
                    {
                        TreeList.Nodes.Clear();
                    
                    }
                    else
                        targeNode.Nodes.Clear();

                    this.InitTreeLoad(targeNode);
                }


            }
            catch
            {
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns false when the target is among the GetAllChildNodes of any selected node. It
        /// returns true otherwise, including for a null target.
        /// </summary>
        private bool TargetNodeValidate(GTLTreeNode targeNode)
        {
            foreach (GTLTreeNode srcNode in this.TreeList.SelectedNodes)
            {
                foreach (GTLTreeNode tmpNode in srcNode.GetAllChildNodes() )
                {
                    if (targeNode == tmpNode)
                    {
                        return false;
                    }
                }
               
              }

            return true ;
        }

        /// <summary>
        /// Hovering expands the target unless it is one of the dragged nodes. Bringing its
        /// neighbours into view scrolls the list near its edges.
        /// </summary>
        private void TreeList_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = ((GlacialTreeList)sender).PointToClient(new Point(e.X, e.Y));
            GTLTreeNode targeNode = TreeList.GetNodeAt(clientPoint.X, clientPoint.Y);

            if (targeNode != null)
            {
                GlacialTreeList dragList = (GlacialTreeList)e.Data.GetData(typeof(GlacialTreeList));
                Boolean included = true;
                if (dragList != null)
                {
                    foreach (GTLTreeNode srcNode in dragList.SelectedNodes)
                    {
                        if (targeNode == srcNode)
                        {
                            included = false;
                            break;
                        }
                    }
                }
                
                if (included)
                {
                    targeNode.Expand();

                }
 
                if (targeNode.NextVisibleNode != null)
                {
                    targeNode.NextVisibleNode.EnsureVisible();
                }
                if (targeNode.PrevVisibleNode != null)
                {
                    targeNode.PrevVisibleNode.EnsureVisible();
                }
            }

            // The effect is set on every call, including over empty space, where the hook receives
            // null.
            e.Effect = DragDropEffects.None;
            if (this.IsNodewDropable(targeNode))
            {
                e.Effect = DragDropEffects.Move;
            }

        }

        /// <summary>
        /// Ignores empty space and nodes without a Tag. Exceptions from handlers are swallowed. The
        /// designer enables DoubleClickTogglesExpandState, so a double click also toggles the node.
        /// </summary>
        protected virtual void TreeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GTLTreeNode Node = TreeList.GetNodeAt(e.X, e.Y);

            if (Node == null || Node.Tag == null)
            {
                return;
            }

            try
            {
                this.DoubleSelected(Node.Tag, e);
            }
            catch (System.Exception ex)
            {
            }


        }

        #endregion

        /// <summary>
        /// The node is deselected and detached only after DeleteTreeNode reports success.
        /// Root-level nodes are removed from the list's own collection.
        /// </summary>
        protected void RemoveTreeNode(GTLTreeNode Node)
        {
            if (Node == null)
            {
                return;
            }
    

            if (this.DeleteTreeNode(Node))
            {
                if (Node.Selected)
                {
                    Node.Selected = false;
                    
                }

                if (Node.ParentNode == null)
                {

                    this.TreeList.Nodes.Remove(Node);
                   
                }
                else
                    Node.ParentNode.Nodes.Remove(Node);
            }
        }


        #region 前台选择处理

        /// <summary>
        /// Parent state codes: 0 means no child seen yet, 1 mixed, 2 all unchecked so far, 3 all
        /// checked so far. Children [Checked, Checked] go 0→3→3, which gives Checked. [Checked,
        /// Unchecked] go 3→1, which gives Indeterminate. Any indeterminate child gives 1 at once.
        /// The method then recurses to the root.
        /// </summary>
        protected void CheckParent(GTLTreeNode Node)
        {
            if (Node == null || Node.ParentNode == null)
            {
                return;
            }

            GTLTreeNode ParentNode = Node.ParentNode;
            int ParentNodeChecked = 0;//全选，0全选，1部分，2清除




            foreach (GTLTreeNode tmpNode in ParentNode.Nodes)
            {
                if (tmpNode.CheckState == CheckState.Indeterminate)
                {
                    ParentNodeChecked = 1;
                    break;
                }
                else if (tmpNode.CheckState == CheckState.Checked)
                {
                    switch (ParentNodeChecked)
                    {
                        case 0:
                            {
                                ParentNodeChecked = 3;
                                break;
                            }
                        case 1:
                            {
                                break;
                            }
                        case 2:
                            {
                                ParentNodeChecked = 1;
                                break;

                            }
                        case 3:
                            {
                                break;

                            }
                    }
                }
                else if (tmpNode.CheckState == CheckState.Unchecked)
                {
                    switch (ParentNodeChecked)
                    {
                        case 0:
                            {
                                ParentNodeChecked = 2;
                                break;
                            }
                        case 1:
                            {
                                ParentNodeChecked = 1;
                                break;
                            }
                        case 2:
                            {
                                break;

                            }
                        case 3:
                            {
                                ParentNodeChecked = 1;
                                break;

                            }
                    }
                }

                if (ParentNodeChecked == 1)
                {
                    ParentNode.CheckState = CheckState.Indeterminate;
                    break;

                }


            }

            // The default branch covers code 3, and also code 0 if no child state matched.
            switch (ParentNodeChecked)
            {
                case 1:
                    {
                        ParentNode.CheckState = CheckState.Indeterminate;
                        break;
                    }
                case 2:
                    {
                        ParentNode.CheckState = CheckState.Unchecked;
                        break;
                    }
                default:
                    {
                        ParentNode.CheckState = CheckState.Checked;
                        break;

                    }
            }

            CheckParent(ParentNode);




        }


        /// <summary>
        /// Copies the node's state down the tree. It descends only into children whose state
        /// differed, so a child that already matches is not visited further.
        /// </summary>
        private void CheckChildren(GTLTreeNode Node)
        {
            if (Node == null || Node.Nodes.Count == 0)
            {
                return ;
            }



            foreach (GTLTreeNode tmpNode in Node.Nodes)
            {
                if (tmpNode.CheckState != Node.CheckState)
                {
                    tmpNode.CheckState = Node.CheckState;
                    this.CheckChildren(tmpNode);
                }


            }


        }

        /// <summary>
        /// A user click that leaves a node indeterminate is turned into Unchecked. The flag stays
        /// false while children and then parents are adjusted, so those assignments do not run this
        /// handler again.
        /// </summary>
        private void TreeList_AfterCheck(object source, GTLCheckChangeEventArgs args)
        {


            if (!OnCheckedChange)
                return;
            GTLTreeNode Node = args.TreeNode;


            if (Node.CheckState == CheckState.Indeterminate)
            {
                Node.CheckState = CheckState.Unchecked;
            }

            this.UpdateTreeChecked(Node);




            this.OnCheckedChange = false;
            this.CheckChildren(Node);
            this.CheckParent(Node);
            this.OnCheckedChange = true;





        }

        /// <summary>
        /// Pre-order collection into the caller's list, which is appended to and never cleared.
        /// Only Checked nodes are added, not Indeterminate ones. A null Node covers every root.
        /// </summary>
        protected void GetCheckedNodes(GTLTreeNode Node, ArrayList NodeList)
        {
            if (Node == null)
            {
                foreach (GTLTreeNode tmpNode in this.TreeList.Nodes)
                {
                    this.GetCheckedNodes(tmpNode, NodeList);
                }
            }
            else
            {
                if (Node.CheckState == CheckState.Checked)
                {
                    NodeList.Add(Node);

                }

                foreach (GTLTreeNode tmpNode in Node.Nodes)
                {
                    this.GetCheckedNodes(tmpNode, NodeList);
                }



            }

        }
        #endregion
       

        /// <summary>
        /// Depth-first pre-order search that returns the first node CompareNode accepts.
        /// </summary>
        private GTLTreeNode FindTreeNode(GTLTreeNode RootNode, object Data)
        {

            if (RootNode == null)
            {
                return null;
            }

            if (this.CompareNode(RootNode, Data))
            {
                return RootNode;
            }

            GTLTreeNode ThisNode;

            foreach (GTLTreeNode TmpNode in RootNode.Nodes)
            {
                ThisNode = this.FindTreeNode(TmpNode, Data);

                if (ThisNode != null)
                {
                    return ThisNode;
                }
            }



            return null;
        }



        /// <summary>
        /// A null Data returns null without calling CompareNode. A null RootNode searches each
        /// top-level node in order.
        /// </summary>
        protected GTLTreeNode FindSpecialNode(GTLTreeNode RootNode, object Data)
        {
            if (Data == null)
            {
                return null;
            }

            GTLTreeNode Node;



            if (RootNode == null)
            {
                foreach (GTLTreeNode TmpNode in this.TreeList.Nodes)
                {

                    Node = this.FindTreeNode(TmpNode, Data);

                    if (Node != null)
                    {
                        return Node;
                    }

                }

                return null;

            }

            return this.FindTreeNode(RootNode, Data);

        }


        #endregion

       

        /// <summary>
        /// Hiding the box ends the edit. pEditCtrl is cleared first so that new edits are allowed
        /// again. The cell's Tag is cleared so that AfterDrawCell stops positioning the box.
        /// </summary>
        private void tBoxName_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.tBoxName.Visible )
            {
                pEditCtrl = null;
                bool Updated = false;
                GTLTreeNode Node = null;

                //执行修改操作！！
                if (this.tBoxName.Tag != null)
                {
                    Node = (GTLTreeNode)this.tBoxName.Tag;

                    Updated = this.UpdateNodeText(Node, this.tBoxName.Text);
                    Node.SubItems[0].Tag = null;

                }
                this.tBoxName.Tag = null;

                

                if (Updated)
                {
                    Node.Text = this.tBoxName.Text;
                }
                else
                {
                    // A rejected edit on a node whose Tag is null, as left by AddNewNode, removes
                    // that node. Nodes that already have a Tag keep their old text.
                    if (Node != null && Node.Tag == null)
                    {
                        if (Node.ParentNode == null)
                        {
                            this.TreeList.Nodes.Remove(Node);
                        }
                        else
                            Node.ParentNode.Nodes.Remove(Node);
                    }
                }

            }
            else //开启编辑前
            {
                this.tBoxName.Focus();
            }
        }



        
        /// <summary>
        /// The list itself is the drag data, which DragDrop reads back by type. The return keeps
        /// the armed flag while the button is held. Any move without the left button disarms the
        /// drag.
        /// </summary>
        private void TreeList_MouseMove(object sender, MouseEventArgs e)
        {
            this.MousePoint = e.Location; 
            
            if((e.Button & MouseButtons.Left) ==  MouseButtons.Left )
            {
                if (this.Draging)
                {
                    this.TreeList.DoDragDrop(this.TreeList, DragDropEffects.Move);
                }
                
                return ;
            }

            this.Draging = false;

            if(!this._BrowserMode)
                return ;


            // Browser mode only: hovering selects the node under the pointer and scrolls its
            // neighbours into view.
            GTLTreeNode Node = TreeList.GetNodeAt(e.X,e.Y);



            if (Node == null)
            {
                return ;
            }

            
            if(!Node.Selected)
                Node.Selected = true;

            

            if (Node.NextVisibleNode != null)
            {
                Node.NextVisibleNode.EnsureVisible();
            }
            if (Node.PrevVisibleNode != null)
            {
                Node.PrevVisibleNode.EnsureVisible();
            }
            

        }

        /// <summary>
        /// Hides the combo box on focus loss, which fires the cBoxBrdMode_VisibleChanged hook.
        /// </summary>
        private void cBoxBrdMode_Leave(object sender, EventArgs e)
        {
            this.cBoxBrdMode.Visible = false; 
        }

        protected virtual void cBoxBrdMode_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises SelectedChange with null arguments, and only for a clicked node that is selected.
        /// Exceptions are swallowed.
        /// </summary>
        protected void InvokeSelectChangeEvent( object source, GTLClickedEventArgs args)
        {
           
            try
            {
                if (args.Node.Selected)
                {
                    this.SelectedChange(source, null);
                }
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// In browser mode, clicks rather than selection changes raise SelectedChange.
        /// </summary>
        protected virtual void TreeList_NodeClicked(object source, GTLClickedEventArgs args)
        {
            if (this._BrowserMode)
            {
                this.InvokeSelectChangeEvent(source, args);
            }

        }



        /// <summary>
        /// The editor's Tag holds the node, set in ColumnIsChecked. Once that cell's rectangle no
        /// longer intersects the list's bounds, the editor is hidden, which commits the edit.
        /// </summary>
        private void TreeList_Paint(object sender, PaintEventArgs e)
        {
          
            Rectangle cellRect = new Rectangle();
            if (this.pEditCtrl != null)
            {
                cellRect = this.TreeList.GetSubItemRect(CurrentEditCol, (GTLTreeNode)this.pEditCtrl.Tag);
                if (!cellRect.IntersectsWith(this.TreeList.Bounds))
                {
                    this.pEditCtrl.Visible = false;

                }
            }


        }


        /// <summary>
        /// Leaving the list hides a visible editor and so commits the edit.
        /// </summary>
        private void TreeList_Leave(object sender, EventArgs e)
        {
            if (this.pEditCtrl != null && this.pEditCtrl.Visible)
            {
                this.pEditCtrl.Visible = false;
            }
        }

        /// <summary>
        /// Pressing Enter (carriage return) hides the box, which commits the text.
        /// </summary>
        private  void tBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.tBoxName.Visible = false;
            }
        }
	#region Windows Form Designer generated code

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
        protected override void Dispose( bool disposing )
        {
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeListView));
            this.TreeList = new GlacialComponents.Controls.GlacialTreeList.GlacialTreeList();
            this.tBoxName = new System.Windows.Forms.TextBox();
            this.cBoxBrdMode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // TreeList
            // 
            this.TreeList.AllowDrop = true;
            this.TreeList.AlternateBackground = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(244)))), ((int)(((byte)(249)))));
            this.TreeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TreeList.BackgroundImage")));
            this.TreeList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TreeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeList.ControlStyle = ((GlacialComponents.Controls.GlacialTreeList.GTLControlStyles)((0)));
            this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeList.DoubleClickTogglesExpandState = true;
            this.TreeList.FullRowSelect = false;
            this.TreeList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(201)))), ((int)(((byte)(223)))));
            this.TreeList.GridTypes = ((GlacialComponents.Controls.GTLCommon.GridTypesExt)((0)));
            this.TreeList.HeaderHeight = 24;
            this.TreeList.HotTrackingColor = System.Drawing.SystemColors.HotTrack;
            this.TreeList.ItemHeight = 24;
            this.TreeList.Location = new System.Drawing.Point(1, 1);
            this.TreeList.MultiSelect = true;
            this.TreeList.Name = "TreeList";
            this.TreeList.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            this.TreeList.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
            this.TreeList.ShadedColumnMode = ((GlacialComponents.Controls.GlacialTreeList.GTLShadedColumnModes)((0)));
            this.TreeList.ShowFocusRect = false;
            this.TreeList.Size = new System.Drawing.Size(69, 97);
            this.TreeList.SnapLastColumn = true;
            this.TreeList.TabIndex = 0;
            this.TreeList.Text = "TreeList";
            this.TreeList.UnfocusedSelectionColor = System.Drawing.SystemColors.Control;
            this.TreeList.UnfocusedSelectionTextColor = System.Drawing.SystemColors.ControlText;
            this.TreeList.BeforeDrawColumn += new GlacialComponents.Controls.GlacialTreeList.GTLOwnerDrawEventHandler(this.TreeList_BeforeDrawColumn);
            this.TreeList.BeforeDrawRow += new GlacialComponents.Controls.GlacialTreeList.GTLOwnerDrawEventHandler(this.TreeList_BeforeDrawRow);
            this.TreeList.AfterDrawCell += new GlacialComponents.Controls.GlacialTreeList.GTLOwnerDrawEventHandler(this.TreeList_AfterDrawCell);
            this.TreeList.AfterCheck += new GlacialComponents.Controls.GlacialTreeList.GTLCheckChangeEventHandler(this.TreeList_AfterCheck);
            this.TreeList.SelectedIndexChanged += new GlacialComponents.Controls.GlacialTreeList.GTSelectionChangedEventHandler(this.TreeList_SelectedIndexChanged);
            this.TreeList.NodeClicked += new GlacialComponents.Controls.GlacialTreeList.GTLClickedEventHandler(this.TreeList_NodeClicked);
            this.TreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeList_DragDrop);
            this.TreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeList_DragOver);
            this.TreeList.Paint += new System.Windows.Forms.PaintEventHandler(this.TreeList_Paint);
            this.TreeList.Leave += new System.EventHandler(this.TreeList_Leave);
            this.TreeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseDoubleClick);
            this.TreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseDown);
            this.TreeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseMove);
            // 
            // tBoxName
            // 
            this.tBoxName.Location = new System.Drawing.Point(4, 33);
            this.tBoxName.Name = "tBoxName";
            this.tBoxName.Size = new System.Drawing.Size(54, 20);
            this.tBoxName.TabIndex = 1;
            this.tBoxName.Visible = false;
            this.tBoxName.VisibleChanged += new System.EventHandler(this.tBoxName_VisibleChanged);
            this.tBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBoxName_KeyPress);
            this.tBoxName.Leave += new System.EventHandler(this.tBoxName_Leave);
            // 
            // cBoxBrdMode
            // 
            this.cBoxBrdMode.FormattingEnabled = true;
            this.cBoxBrdMode.Location = new System.Drawing.Point(0, 4);
            this.cBoxBrdMode.Name = "cBoxBrdMode";
            this.cBoxBrdMode.Size = new System.Drawing.Size(58, 21);
            this.cBoxBrdMode.TabIndex = 2;
            this.cBoxBrdMode.Visible = false;
            this.cBoxBrdMode.VisibleChanged += new System.EventHandler(this.cBoxBrdMode_VisibleChanged);
            this.cBoxBrdMode.Leave += new System.EventHandler(this.cBoxBrdMode_Leave);
            // 
            // TreeListView
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
            this.Controls.Add(this.tBoxName);
            this.Controls.Add(this.cBoxBrdMode);
            this.Controls.Add(this.TreeList);
            this.Name = "TreeListView";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(71, 99);
            this.Load += new System.EventHandler(this.TreeListView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

	}
	#endregion
	}
}
