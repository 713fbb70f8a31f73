/*
 * Shows broadcast modes and task templates as a one-column tree, with a right-click menu for
 * working on them. The constructor adds one root node. RefreshView adds the other fixed roots
 * according to the current user ID and reloads their children from MysqlAccess.MySql. Every node's
 * Tag is a BrdMode, and its ModeID chooses the case. Negative values are the BRDMENU_*
 * placeholders, and positive values are stored modes. The menu handlers act on the selected node's
 * tag, then either write it back to the database or refresh the tree. UpdateModeListMenu and
 * MenuBrdMode_Opening set which menu items are usable.
 */
namespace controll
{
    using controll.Properties;
    using controll.Source.Public;
    using GlacialComponents.Controls.GlacialTreeList;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Class BrdModeListView
    /// </summary>
    public class BrdModeListView : TreeListView
    {
        /// <summary>
        /// The brdmenu autoplay identifier
        /// </summary>
        public const int BRDMENU_AUTOPLAY_ID = -1;
        /// <summary>
        /// The brdmenu manualplay identifier
        /// </summary>
        public const int BRDMENU_MANUALPLAY_ID = -2;
        /// <summary>
        /// The brdmenu player identifier
        /// </summary>
        public const int BRDMENU_PLAYER_ID = -3;
        /// <summary>
        /// The brdmenu enabled mode identifier
        /// </summary>
        public const int BRDMENU_ENABLED_MODE_ID = -4;
        /// <summary>
        /// The brdmenu disabled mode identifier
        /// </summary>
        public const int BRDMENU_DISABLED_MODE_ID = -5;
        /// <summary>
        /// The brdmenu user identifier
        /// </summary>
        public const int BRDMENU_USER_ID = -6;
        /// <summary>
        /// The brdmenu task template identifier
        /// </summary>
        public const int BRDMENU_TASK_TEMPLATE_ID = -7;
        /// <summary>
        /// The brdmenu task template item identifier
        /// </summary>
        public const int BRDMENU_TASK_TEMPLATE_ITEM_ID = -8;
        /// <summary>
        /// The root automatic BRD node
        /// </summary>
        private GTLTreeNode RootAutoBrdNode;
        /// <summary>
        /// The root manual play node
        /// </summary>
        private GTLTreeNode RootManualPlayNode;
        /// <summary>
        /// The root player node
        /// </summary>
        private GTLTreeNode RootPlayerNode;
        /// <summary>
        /// The root enabled mode node
        /// </summary>
        private GTLTreeNode RootEnabledModeNode;
        /// <summary>
        /// The root disabled mode node
        /// </summary>
        private GTLTreeNode RootDisabledModeNode;
        /// <summary>
        /// The root task template node
        /// </summary>
        private GTLTreeNode RootTaskTemplateNode;
        /// <summary>
        /// The components
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The image list1
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The menu BRD mode
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MenuBrdMode;
        /// <summary>
        /// The menu item new mode
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewMode;
        /// <summary>
        /// The menu item modify mode
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyMode;
        /// <summary>
        /// The menu item delete mode
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteMode;
        /// <summary>
        /// The tool strip separator1
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The menu item refresh
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemRefresh;
        /// <summary>
        /// The menu item start
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemStart;
        /// <summary>
        /// The menu item stop
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemStop;
        /// <summary>
        /// The tool strip separator2
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The tool strip separator3
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The menu item enable
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemEnable;
        /// <summary>
        /// The menu item disable
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemDisable;
        /// <summary>
        /// The tool strip separator4
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// The menu item copy
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        /// <summary>
        /// The menu item paste
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrdModeListView"/> class.
        /// </summary>
        public BrdModeListView()
        {
            // Runs first so that the column, image list, context menu and event wiring all exist
            // before any node is added to TreeList.
            this.InitializeComponent();
            {
                // This tag object lives as long as the control. For a non-zero user, RefreshView
                // later rewrites it in place into a BRDMENU_USER_ID placeholder, so the same node
                // serves both roles.
                var autoPlayMode = new BrdMode
                {
                    ModeID = BRDMENU_AUTOPLAY_ID
                };

                this.RootAutoBrdNode = new GTLTreeNode
                {
                    Text = Resources.ModeList_TimedTask,
                    Tag = autoPlayMode
                };
            }
            // Added before anything else, so this node always sits at the top. Each root that
            // RefreshView creates is appended after it.
            this.TreeList.Nodes.Add(this.RootAutoBrdNode);
            this.RootAutoBrdNode.ImageIndex = 0;
        }

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        protected override void RefreshView()
        {
            BrdMode mode;
            // User ID 0 gets the full set of roots. Each root is built only while its field is
            // still null, so repeated refreshes never add it twice. On the first call the order
            // after the timed-task root is template, enabled, disabled, manual play, then player.
            if (MysqlAccess.MySql.DB_GetUserID() == 0)
            {
                if (this.RootTaskTemplateNode == null)
                {
                    // TemplateID -1 keeps the template root apart from template items. Items get a
                    // real ID, or 0 until their first save in UpdateNodeText.
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_TASK_TEMPLATE_ID,
                        TemplateID = -1
                    };

                    this.RootTaskTemplateNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_TaskTempate,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootTaskTemplateNode);
                    this.RootTaskTemplateNode.ImageIndex = 8;
                }
                if (this.RootEnabledModeNode == null)
                {
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_ENABLED_MODE_ID
                    };
                    this.RootEnabledModeNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_EnabledMode,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootEnabledModeNode);
                    this.RootEnabledModeNode.ImageIndex = 6;
                }
                if (this.RootDisabledModeNode == null)
                {
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_DISABLED_MODE_ID
                    };
                    this.RootDisabledModeNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_DisabledMode,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootDisabledModeNode);
                    this.RootDisabledModeNode.ImageIndex = 5;
                }
                if (this.RootManualPlayNode == null)
                {
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_MANUALPLAY_ID
                    };
                    this.RootManualPlayNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_ManualTask,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootManualPlayNode);
                    this.RootManualPlayNode.ImageIndex = 1;
                }
                if (this.RootPlayerNode == null)
                {
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_PLAYER_ID
                    };
                    this.RootPlayerNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_Recording,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootPlayerNode);
                    this.RootPlayerNode.ImageIndex = 2;
                }
            }
            else
            {
                // A non-zero user sees the player root only when DB_HaveBrdPri returns true. No
                // enabled, disabled, template or manual-play root is created on this path.
                if (MysqlAccess.MySql.DB_HaveBrdPri() && (this.RootPlayerNode == null))
                {
                    mode = new BrdMode()
                    {
                        ModeID = BRDMENU_PLAYER_ID
                    };
                    this.RootPlayerNode = new GTLTreeNode
                    {
                        Text = Resources.ModeList_Recording,
                        Tag = mode
                    };
                    this.TreeList.Nodes.Add(this.RootPlayerNode);
                    this.RootPlayerNode.ImageIndex = 2;
                }
                // Turns the first root's tag into a user placeholder for the current user and
                // blanks its other fields. CompareNode then matches it by UserID, and
                // UpdateNodeDisplay shows it with the user icon.
                mode = (BrdMode)this.RootAutoBrdNode.Tag;
                mode.ModeID = BRDMENU_USER_ID;
                mode.UserID = MysqlAccess.MySql.DB_GetUserID();
                mode.Name = null;
                mode.Priority = 0;
                mode.Enalbed = false;
                mode.StartDateTime = DateTime.Now;
                mode.StopDateTime = DateTime.Now;
                mode.DateStyle = 0;
                mode.Active = false;
            }
            // Captured before the children are cleared, because clearing discards the selected
            // node object. Only the tag survives, and it is used to find the matching node again
            // afterwards.
            if (this.TreeList.SelectedNodes.Count == 0)
            {
                this.SelectedObject = null;
            }
            else
            {
                this.SelectedObject = this.TreeList.SelectedNodes[0].Tag;
            }
            if (this.RootAutoBrdNode != null)
            {
                if (this.RootDisabledModeNode != null)
                {
                    this.RootDisabledModeNode.Nodes.Clear();
                }
                this.InitTreeLoad(this.RootAutoBrdNode);
            }
            // Each list root is emptied before InitTreeLoad, so reloading does not stack a second
            // copy of its children. Roots that were never created on this user's path are skipped.
            if (this.RootTaskTemplateNode != null)
            {
                this.RootTaskTemplateNode.Nodes.Clear();
                this.InitTreeLoad(this.RootTaskTemplateNode);
            }
            if (this.RootEnabledModeNode != null)
            {
                this.RootEnabledModeNode.Nodes.Clear();
                this.InitTreeLoad(this.RootEnabledModeNode);
            }
            if (this.RootDisabledModeNode != null)
            {
                this.RootDisabledModeNode.Nodes.Clear();
                this.InitTreeLoad(this.RootDisabledModeNode);
            }
            // The rebuilt nodes are new objects, so the old selection can only be found again by
            // value. CompareNode supplies the rule, which compares IDs rather than references.
            this.SetSelectNode(this.SelectedObject);
        }

        /// <summary>
        /// Compares the node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="Data">The data.</param>
        /// <returns><c>true</c> if the node holds the given mode, <c>false</c> otherwise</returns>
        protected override bool CompareNode(GTLTreeNode Node, object Data)
        {
            // A node without a tag, or a null Data, never matches. The cast below assumes every
            // tag is a BrdMode and throws if it is some other type.
            if ((Node == null) || (Node.Tag == null))
            {
                return false;
            }
            BrdMode tag = (BrdMode)Node.Tag;
            if (Data == null)
            {
                return false;
            }
            // The exact-type test means that an object of a class derived from BrdMode never
            // matches.
            if (Data.GetType() == typeof(BrdMode))
            {
                BrdMode dataMode = (BrdMode)Data;
                // For most kinds the ModeID alone is the identity. A stored mode with ModeID 12
                // matches any other tag with ModeID 12, whatever its name. Each fixed root has its
                // own negative ID, so each root matches only itself.
                if (dataMode.ModeID == tag.ModeID)
                {
                    // All user placeholders share ModeID -6, so the user ID tells them apart. For
                    // example, tags for users 3 and 5 do not match.
                    if (dataMode.ModeID == BRDMENU_USER_ID)
                    {
                        return (dataMode.UserID == tag.UserID);
                    }
                    // All template items share ModeID -8, so TemplateID is what identifies a
                    // template.
                    if (dataMode.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                    {
                        return (dataMode.TemplateID == tag.TemplateID);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the node display.
        /// </summary>
        /// <param name="Node">The node.</param>
        protected override void UpdateNodeDisplay(GTLTreeNode Node)
        {
            // Sets the label and icon from the tag. Placeholder roots with other negative IDs are
            // left untouched, so they keep the text and image set when they were created.
            if ((Node != null) && (Node.Tag != null))
            {
                BrdMode tag = (BrdMode)Node.Tag;
                if (tag.ModeID == BRDMENU_USER_ID)
                {
                    // User ID 0 shows the fixed system-task label instead of the tag's Name.
                    if (tag.UserID == 0)
                    {
                        Node.Text = Resources.ModeList_SystemTask;
                    }
                    else
                    {
                        Node.Text = tag.Name;
                    }
                    Node.ImageIndex = 7;
                }
                else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    Node.Text = tag.Name;
                    // Image 9 for the active template and 10 for others, matching calendar_accept
                    // and calendar_delete3 in the image list.
                    Node.ImageIndex = tag.Active ? 9 : 10;
                }
                else
                {
                    // Only stored modes (positive ModeID) reach this text update. Active ones use
                    // image 4 and inactive ones image 3, so the icon shows the running state.
                    if (tag.ModeID > 0)
                    {
                        Node.Text = tag.Name;
                        if (tag.Active)
                        {
                            Node.ImageIndex = 4;
                        }
                        else
                        {
                            Node.ImageIndex = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the node children.
        /// </summary>
        /// <param name="Node">The node.</param>
        protected override void LoadNodeChildren(GTLTreeNode Node)
        {
            GTLTreeNode node;
            ArrayList list = null;
            if ((Node != null) && (Node.Tag != null))
            {
                int column;
                BrdMode tag = (BrdMode)Node.Tag;
                // Children are loaded only for user ID 0. For any other user this adds nothing,
                // even under the roots created for them.
                if (MysqlAccess.MySql.DB_GetUserID() == 0)
                {
                    // Enabled and disabled roots both read DB_GetBrdModeList, with 1 and -1 as the
                    // argument. The timed-task root lists users, and the template root lists
                    // templates. The manual-play and player roots fall through with a null list
                    // and get no children.
                    if (tag.ModeID == BRDMENU_ENABLED_MODE_ID)
                    {
                        list = MysqlAccess.MySql.DB_GetBrdModeList(1);
                    }
                    else if (tag.ModeID == BRDMENU_DISABLED_MODE_ID)
                    {
                        list = MysqlAccess.MySql.DB_GetBrdModeList(-1);
                    }
                    else if (tag.ModeID == BRDMENU_AUTOPLAY_ID)
                    {
                        list = MysqlAccess.MySql.DB_GetBrdMenuUserList();
                    }
                    else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ID)
                    {
                        list = MysqlAccess.MySql.DB_GetBrdMenuTaskTemplate();
                    }
                    if (list != null)
                    {
                        // foreach casts each element to BrdMode, so the list must hold only
                        // BrdMode objects. A null or empty list adds nothing.
                        foreach (BrdMode childMode in list)
                        {
                            node = new GTLTreeNode();
                            column = 0;
                            // Adds one empty sub-item per column before the tag and text are set.
                            // With the single column this control creates, each child gets exactly
                            // one sub-item.
                            while (column < this.TreeList.Columns.Count)
                            {
                                node.SubItems.Add("");
                                column++;
                            }
                            node.Tag = childMode;
                            // UpdateNodeDisplay runs before the node is attached, so it appears
                            // with its final text and icon.
                            this.UpdateNodeDisplay(node);
                            Node.Nodes.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the tree node.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <returns><c>true</c> if the mode or template was deleted, <c>false</c> otherwise</returns>
        protected override bool DeleteTreeNode(GTLTreeNode Node)
        {
            // Only stored modes and template items can be deleted. Root placeholders and user
            // nodes fall through and return false.
            BrdMode tag = (BrdMode)Node.Tag;
            bool deleted = false;
            if ((Node != null) && (Node.Tag != null))
            {
                if (tag.ModeID > 0)
                {
                    // A false result from DB_DeleteBrdMode is reported to the user with the
                    // task-not-empty message. The method still returns false, so the caller keeps
                    // the node.
                    deleted = MysqlAccess.MySql.DB_DeleteBrdMode(tag);
                    if (!deleted)
                    {
                        MessageBox.Show(Resources.Error_Mode_TaskNotEmpty, Resources.Error_Mode_Delete);
                    }
                    return deleted;
                }
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    // Template deletions show no message on failure, only the false result.
                    deleted = MysqlAccess.MySql.DB_DeleteTaskTemplate(tag);
                }
            }
            return deleted;
        }

        /// <summary>
        /// Updates the node text.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="Text">The text.</param>
        /// <returns><c>true</c> if the template was saved, <c>false</c> otherwise</returns>
        protected override bool UpdateNodeText(GTLTreeNode Node, string Text)
        {
            BrdMode mode;
            int updateResult = 0;
            // A node without a tag is treated as a new template. It starts with TemplateID 0,
            // which marks it as not yet saved.
            if (Node.Tag == null)
            {
                mode = new BrdMode
                {
                    ModeID = BRDMENU_TASK_TEMPLATE_ITEM_ID,
                    Name = Text,
                    TemplateID = 0
                };
            }
            else
            {
                mode = (BrdMode)Node.Tag;
                mode.Name = Text;
            }
            // A result greater than 0 counts as success. On a first save, that result becomes the
            // template's ID. For example, a new node named "Morning" for which the call returns 17
            // gets TemplateID 17 and keeps this tag.
            updateResult = MysqlAccess.MySql.DB_UpdateTaskTemplate(mode);
            if (updateResult > 0)
            {
                if (mode.TemplateID == 0)
                {
                    mode.TemplateID = updateResult;
                }
                // The tag is attached only after a successful save. On failure a new node stays
                // untagged, and false is returned.
                if (Node.Tag == null)
                {
                    Node.Tag = mode;
                }
                this.UpdateNodeDisplay(Node);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Controls the refresh.
        /// </summary>
        public void ControlRefresh()
        {
            // Public entry point for refreshing from outside, since RefreshView itself is
            // protected.
            this.RefreshView();
        }

        /// <summary>
        /// Menus the item new mode click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void MenuItemNewMode_Click(object sender, EventArgs e)
        {
            bool enabled;
            // Acts only when exactly one node is selected. With none, or several, the click does
            // nothing.
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // On the template root or any template item, a new template node is always added
                // under the template root, not next to the selection.
                if ((tag.ModeID == BRDMENU_TASK_TEMPLATE_ID) || (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID))
                {
                    this.AddNewNode(this.RootTaskTemplateNode, Resources.ModeList_TaskTempate);
                    return;
                }
                // The new mode's enabled state follows where the click came from. A stored mode
                // passes its own flag, the enabled root passes true and the disabled root false.
                // The timed-task, manual, player and user nodes return with no dialog.
                if (tag.ModeID > 0)
                {
                    enabled = tag.Enalbed;
                }
                else if (tag.ModeID == BRDMENU_ENABLED_MODE_ID)
                {
                    enabled = true;
                }
                else
                {
                    if (tag.ModeID != BRDMENU_DISABLED_MODE_ID)
                    {
                        return;
                    }
                    enabled = false;
                }
                FrmDialogBrdMode dialog = new FrmDialogBrdMode(enabled);
                // The tree is reloaded only when the dialog closes with OK.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshView();
                }
            }
        }

        /// <summary>
        /// Menus the item delete mode click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void MenuItemDeleteMode_Click(object sender, EventArgs e)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                DialogResult result;
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // Template items get their own confirmation text and are removed once the user
                // answers Yes.
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    buttons = MessageBoxButtons.YesNo;
                    result = MessageBox.Show(Resources.BrdModeListView_ConfirmDeleteTemplate + ":" + tag.Name + "?", Resources.BrdModeListView_DeleteTemplate, buttons);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                    this.RemoveTreeNode(node);
                }
                // ModeID -8 fails this test, so a template item never reaches the second
                // confirmation. Root placeholders, which are all negative, cannot be deleted from
                // here.
                if (tag.ModeID >= 0)
                {
                    result = MessageBox.Show(Resources.BrdModeListView_ConfirmDeleteMode + ":" + tag.Name + "?", Resources.BrdModeListView__DeleteMode, buttons);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                    this.RemoveTreeNode(node);
                }
            }
        }

        /// <summary>
        /// Menus the item modify mode click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void MenuItemModifyMode_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // Template items are edited in place through ColumnIsChecked on column 0, the only
                // column. BeginUpdate and EndUpdate bracket the change, and focus goes back to the
                // tree.
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    this.TreeList.BeginUpdate();
                    this.ColumnIsChecked(this.TreeList.SelectedNodes[0], 0);
                    this.TreeList.Focus();
                    this.TreeList.EndUpdate();
                }
                else if (tag.ModeID >= 0)
                {
                    FrmDialogBrdMode dialog = new FrmDialogBrdMode(tag);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.RefreshView();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected mode.
        /// </summary>
        /// <returns>BrdMode.</returns>
        public BrdMode GetSelectedMode()
        {
            // Returns null unless exactly one node is selected. The result may be a root
            // placeholder with a negative ModeID, so callers need to check ModeID before treating
            // it as a stored mode.
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                return (BrdMode)node.Tag;
            }
            return null;
        }

        /// <summary>
        /// Menus the item refresh click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void MenuItemRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshView();
        }

        /// <summary>
        /// Processes the MSG.
        /// </summary>
        /// <param name="Message">The message.</param>
        public void ProcessMsg(SrvMsg Message)
        {
            // Only message type 12 triggers a reload, and any other type is ignored.
            if (Message.MsgType == 12)
            {
                this.RefreshView();
            }
        }

        /// <summary>
        /// Handles the Click event of the MenuItemStart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemStart_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // Only stored modes can be started. The flag is set on the tag and the whole tag
                // is written with DB_UpdateBrdMode. UpdateNodeDisplay is not called here.
                if (tag.ModeID > 0)
                {
                    tag.Active = true;
                    MysqlAccess.MySql.DB_UpdateBrdMode(tag);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the MenuItemStop control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemStop_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // Mirror of MenuItemStart_Click: clears Active on a stored mode and writes the tag
                // back.
                if (tag.ModeID > 0)
                {
                    tag.Active = false;
                    MysqlAccess.MySql.DB_UpdateBrdMode(tag);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the MenuItemEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemEnable_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // For a template item, Active is set only when DB_EnableTemplate reports success.
                // The tree is reloaded either way, so the other template icons are redrawn from
                // the database.
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    if (MysqlAccess.MySql.DB_EnableTemplate(tag.TemplateID))
                    {
                        tag.Active = true;
                    }
                    this.RefreshView();
                }
                else if (tag.ModeID > 0)
                {
                    tag.Enalbed = true;
                    MysqlAccess.MySql.DB_UpdateBrdMode(tag);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the MenuItemDisable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemDisable_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count == 1)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    // The call passes -1 instead of this item's TemplateID. Only on success is
                    // this item's Active flag cleared, and the tree is then reloaded whatever the
                    // result.
                    if (MysqlAccess.MySql.DB_EnableTemplate(-1))
                    {
                        tag.Active = false;
                    }
                    this.RefreshView();
                }
                else if (tag.ModeID > 0)
                {
                    tag.Enalbed = false;
                    MysqlAccess.MySql.DB_UpdateBrdMode(tag);
                }
            }
        }

        /// <summary>
        /// Updates the mode list menu.
        /// </summary>
        private void UpdateModeListMenu()
        {
            // With nothing selected, every item except Refresh is turned off.
            if (this.TreeList.SelectedNodes.Count <= 0)
            {
                this.MenuItemNewMode.Enabled = false;
                this.MenuItemModifyMode.Enabled = false;
                this.MenuItemDeleteMode.Enabled = false;
                this.MenuItemStart.Enabled = false;
                this.MenuItemStop.Enabled = false;
                this.MenuItemEnable.Enabled = false;
                this.MenuItemDisable.Enabled = false;
                this.MenuItemCopy.Enabled = false;
                this.MenuItemPaste.Enabled = false;
            }
            else
            {
                // Only the first selected node decides the menu. Example: an enabled stored mode
                // that is not running gets Start on, Stop off, Enable off and Disable on.
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                if (tag.ModeID > 0)
                {
                    this.MenuItemNewMode.Enabled = true;
                    this.MenuItemModifyMode.Enabled = true;
                    this.MenuItemDeleteMode.Enabled = true;
                    this.MenuItemCopy.Enabled = true;
                    // A disabled mode can be neither started nor stopped. In that case both items
                    // stay off, whatever Active holds.
                    if (tag.Enalbed)
                    {
                        this.MenuItemStart.Enabled = !tag.Active;
                        this.MenuItemStop.Enabled = tag.Active;
                    }
                    else
                    {
                        this.MenuItemStart.Enabled = false;
                        this.MenuItemStop.Enabled = false;
                    }
                    this.MenuItemEnable.Enabled = !tag.Enalbed;
                    this.MenuItemDisable.Enabled = tag.Enalbed;
                }
                else if ((tag.ModeID == BRDMENU_ENABLED_MODE_ID) || (tag.ModeID == BRDMENU_DISABLED_MODE_ID))
                {
                    this.MenuItemNewMode.Enabled = true;
                    this.MenuItemModifyMode.Enabled = false;
                    this.MenuItemDeleteMode.Enabled = false;
                    this.MenuItemEnable.Enabled = false;
                    this.MenuItemDisable.Enabled = false;
                }
                else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ID)
                {
                    this.MenuItemNewMode.Enabled = true;
                    this.MenuItemModifyMode.Enabled = false;
                    this.MenuItemDeleteMode.Enabled = false;
                    this.MenuItemEnable.Enabled = false;
                    this.MenuItemDisable.Enabled = false;
                }
                else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    this.MenuItemNewMode.Enabled = true;
                    this.MenuItemModifyMode.Enabled = true;
                    this.MenuItemDeleteMode.Enabled = true;
                    this.MenuItemEnable.Enabled = !tag.Active;
                    this.MenuItemDisable.Enabled = tag.Active;
                }
                else
                {
                    this.MenuItemNewMode.Enabled = false;
                    this.MenuItemModifyMode.Enabled = false;
                    this.MenuItemDeleteMode.Enabled = false;
                    this.MenuItemEnable.Enabled = false;
                    this.MenuItemDisable.Enabled = false;
                }
                // These lines run after every branch, so Start, Stop and Copy stay on only for
                // stored modes, Paste is off, and Copy is turned on for template items too.
                // MenuBrdMode_Opening sets Paste again before the menu is shown.
                this.MenuItemStart.Enabled = this.MenuItemStart.Enabled && tag.ModeID > 0;
                this.MenuItemStop.Enabled = this.MenuItemStop.Enabled && tag.ModeID > 0;
                this.MenuItemCopy.Enabled = this.MenuItemCopy.Enabled && tag.ModeID > 0;
                this.MenuItemPaste.Enabled = false;
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    this.MenuItemCopy.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedChange event of the BrdModeListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BrdModeListView_SelectedChange(object sender, EventArgs e)
        {
            // Wired to the base SelectedChange event, so the menu state follows every selection
            // change.
            this.UpdateModeListMenu();
        }

        /// <summary>
        /// Handles the Click event of the MenuItemCopy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            // Uses the first selected node even when several are selected. Roots and user nodes
            // leave the clipboard untouched.
            if (this.TreeList.SelectedNodes.Count > 0)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ITEM_ID)
                {
                    // The clipboard is cleared before each set, so it holds only one of the two
                    // formats. MenuItemPaste_Click and MenuBrdMode_Opening rely on that to decide
                    // what can be pasted.
                    Clipboard.Clear();
                    Clipboard.SetData("TaskTemplate", tag.TemplateID);
                }
                else if (tag.ModeID > 0)
                {
                    Clipboard.Clear();
                    Clipboard.SetData("BrdModeID", tag.ModeID);
                }
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the TreeList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void TreeList_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C and Ctrl+V call the menu handlers directly, with null arguments that they
            // never read. The handlers check the selection themselves, so the menu items' enabled
            // state is not consulted here.
            if (e.Control && (e.KeyCode == Keys.C))
            {
                this.MenuItemCopy_Click(null, null);
            }
            if (e.Control && (e.KeyCode == Keys.V))
            {
                this.MenuItemPaste_Click(null, null);
            }
        }

        /// <summary>
        /// Handles the Click event of the MenuItemPaste control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MenuItemPaste_Click(object sender, EventArgs e)
        {
            if (this.TreeList.SelectedNodes.Count > 0)
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // The target root picks the enabled flag passed to DB_CopyBrdMode. Selections
                // other than the enabled, disabled and template roots return without pasting.
                bool enabled = false;
                if (tag.ModeID == BRDMENU_ENABLED_MODE_ID)
                {
                    enabled = true;
                }
                else if (tag.ModeID == BRDMENU_DISABLED_MODE_ID)
                {
                    enabled = false;
                }
                else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ID)
                {
                    if (!Clipboard.ContainsData("TaskTemplate"))
                    {
                        return;
                    }
                    int resultId = 0;
                    // The clipboard entry may come from another process or hold a non-int value.
                    // Any failure while reading or unboxing it becomes -1, which the next check
                    // rejects.
                    try
                    {
                        resultId = (int)Clipboard.GetData("TaskTemplate");
                    }
                    catch (Exception)
                    {
                        resultId = -1;
                    }
                    // A copy counts as done only when DB_CopyTemplate returns a value greater than
                    // 0. The clipboard is then cleared, so the same template cannot be pasted
                    // twice, and the tree is reloaded.
                    if ((resultId >= 0) && (MysqlAccess.MySql.DB_CopyTemplate(resultId) > 0))
                    {
                        Clipboard.Clear();
                        this.RefreshView();
                    }
                }
                else
                {
                    return;
                }
                // Reached from the enabled and disabled roots, and also after the template branch.
                // A read failure gives 0, which the check below skips, as does any ID that is not
                // positive.
                if (Clipboard.ContainsData("BrdModeID"))
                {
                    int modeId = 0;
                    try
                    {
                        modeId = (int)Clipboard.GetData("BrdModeID");
                    }
                    catch (Exception)
                    {
                        modeId = 0;
                    }
                    // On a successful copy the clipboard is cleared and the tree reloaded, so the
                    // new mode appears under the root it was pasted into.
                    if ((modeId > 0) && (MysqlAccess.MySql.DB_CopyBrdMode(modeId, enabled) > 0))
                    {
                        Clipboard.Clear();
                        this.RefreshView();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Opening event of the MenuBrdMode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void MenuBrdMode_Opening(object sender, CancelEventArgs e)
        {
            // Runs each time the menu opens, so Paste reflects what the clipboard holds at that
            // moment. UpdateModeListMenu only runs when the selection changes, and it always turns
            // Paste off.
            if (this.TreeList.SelectedNodes.Count <= 0)
            {
                this.MenuItemPaste.Enabled = false;
            }
            else
            {
                GTLTreeNode node = this.TreeList.SelectedNodes[0];
                BrdMode tag = (BrdMode)node.Tag;
                // Paste is offered only where it can work. The enabled and disabled roots need a
                // BrdModeID entry, and the template root needs a TaskTemplate entry.
                if ((tag.ModeID == BRDMENU_ENABLED_MODE_ID) || (tag.ModeID == BRDMENU_DISABLED_MODE_ID))
                {
                    if (Clipboard.ContainsData("BrdModeID"))
                    {
                        this.MenuItemPaste.Enabled = true;
                    }
                    else
                    {
                        this.MenuItemPaste.Enabled = false;
                    }
                }
                else if (tag.ModeID == BRDMENU_TASK_TEMPLATE_ID)
                {
                    if (Clipboard.ContainsData("TaskTemplate"))
                    {
                        this.MenuItemPaste.Enabled = true;
                    }
                    else
                    {
                        this.MenuItemPaste.Enabled = false;
                    }
                }
                else
                {
                    this.MenuItemPaste.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list and context menu, which were
            // created with it in InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GTLColumn nameColumn = new GTLColumn();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BrdModeListView));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.MenuBrdMode = new ContextMenuStrip(this.components);
            this.MenuItemNewMode = new ToolStripMenuItem();
            this.MenuItemModifyMode = new ToolStripMenuItem();
            this.MenuItemDeleteMode = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.MenuItemCopy = new ToolStripMenuItem();
            this.MenuItemPaste = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.MenuItemStart = new ToolStripMenuItem();
            this.MenuItemStop = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemEnable = new ToolStripMenuItem();
            this.MenuItemDisable = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.MenuItemRefresh = new ToolStripMenuItem();
            this.MenuBrdMode.SuspendLayout();
            this.SuspendLayout();
            this.TreeList.AlternateBackground = Color.White;
            nameColumn.ImageIndex = -1;
            nameColumn.Name = "Column1";
            nameColumn.Text = "name";
            nameColumn.Width = 140;
            this.TreeList.Columns.AddRange(new GTLColumn[] { nameColumn });
            this.TreeList.ContextMenuStrip = this.MenuBrdMode;
            this.TreeList.GridColor = Color.White;
            this.TreeList.HeaderHeight = 0;
            this.TreeList.HeaderVisible = false;
            this.TreeList.ImageList = this.imageList1;
            this.TreeList.Size = new Size(0x8d, 0x134);
            this.TreeList.KeyUp += new KeyEventHandler(this.TreeList_KeyUp);
            this.imageList1.ImageStream = (ImageListStreamer)manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "clock.png");
            this.imageList1.Images.SetKeyName(1, "control_panel.png");
            this.imageList1.Images.SetKeyName(2, "gnome_grecord.png");
            this.imageList1.Images.SetKeyName(3, "audio_volume_muted.png");
            this.imageList1.Images.SetKeyName(4, "audio_volume_high.png");
            this.imageList1.Images.SetKeyName(5, "folder.png");
            this.imageList1.Images.SetKeyName(6, "scheduled_tasks.png");
            this.imageList1.Images.SetKeyName(7, "user.png");
            this.imageList1.Images.SetKeyName(8, "document_template.png");
            this.imageList1.Images.SetKeyName(9, "calendar_accept.png");
            this.imageList1.Images.SetKeyName(10, "calendar_delete3.png");
            this.MenuBrdMode.Items.AddRange(new ToolStripItem[] { this.MenuItemNewMode, this.MenuItemModifyMode, this.MenuItemDeleteMode, this.toolStripSeparator4, this.MenuItemCopy, this.MenuItemPaste, this.toolStripSeparator3, this.MenuItemStart, this.MenuItemStop, this.toolStripSeparator1, this.MenuItemEnable, this.MenuItemDisable, this.toolStripSeparator2, this.MenuItemRefresh });
            this.MenuBrdMode.Name = "MenuBrdMode";
            this.MenuBrdMode.Size = new Size(0x99, 270);
            this.MenuBrdMode.Opening += new CancelEventHandler(this.MenuBrdMode_Opening);
            this.MenuItemNewMode.Name = "MenuItemNewMode";
            this.MenuItemNewMode.Size = new Size(0x98, 0x16);
            this.MenuItemNewMode.Text = Resources.Common_Add;
            this.MenuItemNewMode.Click += new EventHandler(this.MenuItemNewMode_Click);
            this.MenuItemModifyMode.Name = "MenuItemModifyMode";
            this.MenuItemModifyMode.Size = new Size(0x98, 0x16);
            this.MenuItemModifyMode.Text = Resources.Common_Modify;
            this.MenuItemModifyMode.Click += new EventHandler(this.MenuItemModifyMode_Click);
            this.MenuItemDeleteMode.Name = "MenuItemDeleteMode";
            this.MenuItemDeleteMode.Size = new Size(0x98, 0x16);
            this.MenuItemDeleteMode.Text = Resources.Common_Delete;
            this.MenuItemDeleteMode.Click += new EventHandler(this.MenuItemDeleteMode_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(0x95, 6);
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new Size(0x98, 0x16);
            this.MenuItemCopy.Text = Resources.Common_Copy;
            this.MenuItemCopy.Click += new EventHandler(this.MenuItemCopy_Click);
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.Size = new Size(0x98, 0x16);
            this.MenuItemPaste.Text = Resources.Common_Paste;
            this.MenuItemPaste.Click += new EventHandler(this.MenuItemPaste_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(0x95, 6);
            this.MenuItemStart.Name = "MenuItemStart";
            this.MenuItemStart.Size = new Size(0x98, 0x16);
            this.MenuItemStart.Text = Resources.Mode_Op_Start;
            this.MenuItemStart.Click += new EventHandler(this.MenuItemStart_Click);
            this.MenuItemStop.Name = "MenuItemStop";
            this.MenuItemStop.Size = new Size(0x98, 0x16);
            this.MenuItemStop.Text = Resources.Mode_Op_Stop;
            this.MenuItemStop.Click += new EventHandler(this.MenuItemStop_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x95, 6);
            this.MenuItemEnable.Name = "MenuItemEnable";
            this.MenuItemEnable.Size = new Size(0x98, 0x16);
            this.MenuItemEnable.Text = Resources.Mode_Op_Enable;
            this.MenuItemEnable.Click += new EventHandler(this.MenuItemEnable_Click);
            this.MenuItemDisable.Name = "MenuItemDisable";
            this.MenuItemDisable.Size = new Size(0x98, 0x16);
            this.MenuItemDisable.Text = Resources.Mode_Op_Disable;
            this.MenuItemDisable.Click += new EventHandler(this.MenuItemDisable_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x95, 6);
            this.MenuItemRefresh.Name = "MenuItemRefresh";
            this.MenuItemRefresh.Size = new Size(0x98, 0x16);
            this.MenuItemRefresh.Text = Resources.Common_Refresh;
            this.MenuItemRefresh.Click += new EventHandler(this.MenuItemRefresh_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Name = "BrdModeListView";
            base.Size = new Size(0x8f, 0x136);
            base.SelectedChange += new EventHandler(this.BrdModeListView_SelectedChange);
            base.Controls.SetChildIndex(this.TreeList, 0);
            base.Controls.SetChildIndex(this.cBoxBrdMode, 0);
            base.Controls.SetChildIndex(this.tBoxName, 0);
            this.MenuBrdMode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
