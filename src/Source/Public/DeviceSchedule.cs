/*
 * Shows and edits the timed actions of one device or group in a sorted list, with editing controls
 * for weekdays, time, action and notification text. SetCurrentDevice loads entries from the
 * database through LoadDevSchedule. Add, modify, delete and the inherit checkbox change only the
 * on-screen list. SaveSchedule writes that list back and reloads it. Entries whose GroupID is
 * nonzero come from the device's group: a non-group device shows them read-only, caches them in
 * GroupCtrlList so they can be hidden and shown again, and never saves them as its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GlacialComponents.Controls;

namespace controll.Source.Public
{
    public partial class DeviceSchedule : UserControl
    {
        /// <summary>
        /// Stays null until SetCurrentDevice is called; SaveSchedule and CBoxInherit_CheckedChanged
        /// read its DevType without a null check, so they need a device set first.
        /// </summary>
        private DeviceStatus CurrentDevice = null;
        /// <summary>
        /// Holds the group-derived entries of a non-group device as loaded, so unchecking
        /// CBoxInherit can put them back after they were hidden.
        /// </summary>
        private ArrayList GroupCtrlList;
        
        public DeviceSchedule()
        {
            InitializeComponent();
            // Selecting index 0 runs cBoxAction_SelectedIndexChanged, which starts the
            // notification fields cleared and disabled.
            cBoxAction.SelectedIndex = 0;
        }

        private void LoadDevSchedule()
        {
            DevScheduleList.BeginUpdate();
            DevScheduleList.Items.Clear();
            if(CurrentDevice == null)
            {
                DevScheduleList.EndUpdate();
                return;
            }
            if(CurrentDevice.DevType == DeviceType.DEV_TYPE_GROUP)
            {
                CBoxInherit.Hide();
            }
            else
            {
                // The cache is replaced before CBoxInherit.Checked is set below. If that fires
                // CBoxInherit_CheckedChanged, the list has just been cleared and the cache is
                // empty, so the handler neither removes nor inserts anything.
                GroupCtrlList = new ArrayList();

                CBoxInherit.Checked = MysqlAccess.MySql.DB_DevEnableGroupScheduleGet(CurrentDevice);
                CBoxInherit.Show();
            }
            ArrayList DevCtrlList = MysqlAccess.MySql.DB_DevCtrlListInfoGet(CurrentDevice);
            if (DevCtrlList != null)
            {
                foreach(DevCtrlInfo DevCtrl in DevCtrlList)
                {
                    if(CurrentDevice.DevType != DeviceType.DEV_TYPE_GROUP && DevCtrl.GroupID != 0)
                    {
                        this.GroupCtrlList.Add(DevCtrl);
                        // With group settings disabled, group entries are only cached, not shown.
                        if (CBoxInherit.Checked == true)
                            continue;
                    }
                    GLItem DevItem = new GLItem();
                    DevItem.Tag = DevCtrl;
                    string dayList = "";
                    for (int i = 0; i < clBoxDate.Items.Count;++i)
                    {
                        // Bit i of WeekDay maps to day number i+1. For example, WeekDay 5 has bits
                        // 0 and 2 set and gives "1 3 ".
                        if ((1 << i & DevCtrl.WeekDay) != 0)
                            dayList += (i + 1) + " ";
                    }
                    DevItem.SubItems[0].Text = dayList;
                    DevItem.SubItems[0].Tag = DevCtrl.WeekDay;
                    DevItem.SubItems[1].Text = DevCtrl.ActTime.ToString("HH:mm:ss");
                    DevItem.SubItems[1].Tag = DevCtrl.ActTime;
                    DevItem.SubItems[2].Tag = DevCtrl.Action;
                    // The action label is read by selecting that index in cBoxAction, which also
                    // runs its change handler and leaves the combo on the last loaded action.
                    this.cBoxAction.SelectedIndex = DevCtrl.Action;
                    DevItem.SubItems[2].Text = this.cBoxAction.Text;
                    // Image 0 marks group-derived entries, image 1 the device's own.
                    if (DevCtrl.GroupID != 0)
                        DevItem.SubItems[0].ImageIndex = 0;
                    else
                        DevItem.SubItems[0].ImageIndex = 1;
                    DevScheduleList.Items.Add(DevItem);
                }
            }
            DevScheduleList.EndUpdate();
        }
        
        public void SetCurrentDevice(DeviceStatus Device)
        {
            this.CurrentDevice = Device;
            this.LoadDevSchedule();
        }

        private void DevScheduleList_Click(object sender, EventArgs e)
        {
            if (DevScheduleList.SelectedItems.Count != 1)
                return;
            GLItem DevCtrlItem = (GLItem)DevScheduleList.SelectedItems[0];
            // The day loop below then sets every day box explicitly.
            clBoxDate.SetItemChecked(0, false);
            DevCtrlInfo DevCtrl = (DevCtrlInfo)DevCtrlItem.Tag;
            int weekDay = DevCtrl.WeekDay;
            for (int i = 1; i < clBoxDate.Items.Count; ++i)
            {
                if ((weekDay & (1 << (i - 1))) == 0)
                    clBoxDate.SetItemChecked(i, false);
                else
                    clBoxDate.SetItemChecked(i, true);
            }
            cBoxAction.SelectedIndex = DevCtrl.Action;
            dPickerTime.Text = DevCtrl.ActTime.ToString("HH:mm:ss");
            // Notification text and duration are copied only for action 4. Selecting index 4 just
            // above has already reset the duration to 30.
            if(this.cBoxAction.SelectedIndex == 4)
            {
                TextNotify.Text = DevCtrl.Notification;
                NumNotifyTime.Value = DevCtrl.NoteTime;
            }

            // Group entries shown on a non-group device can be inspected but not changed or
            // deleted here.
            if(CurrentDevice.DevType != DeviceType.DEV_TYPE_GROUP && DevCtrl.GroupID != 0)
            {
                BtnModify.Enabled = false;
                BtnDeleteTime.Enabled = false;
                return;
            }
            BtnModify.Enabled = true;
            BtnDeleteTime.Enabled = true;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (DevScheduleList.SelectedItems.Count != 1)
                return;
            GLItem DevCtrlItem = (GLItem)DevScheduleList.SelectedItems[0];
            if (DevCtrlItem.Tag != null)
            {
                DevScheduleList.BeginUpdate();
                // Removal affects only the view; the database changes when SaveSchedule runs.
                DevScheduleList.Items.Remove(DevCtrlItem);
                DevScheduleList.EndUpdate();
            }
        }

        //保存修改
        public void SaveSchedule()
        {
            ArrayList DevCtrlList = new ArrayList();
            if (CurrentDevice.DevType != DeviceType.DEV_TYPE_GROUP)
            {
                // For a non-group device, the inherit flag is stored before the schedule itself.
                MysqlAccess.MySql.DB_DevEnableGroupScheduleSet(CurrentDevice, CBoxInherit.Checked);
            }
            foreach (GLItem DevCtrlItem in DevScheduleList.Items)
            {
                if(DevCtrlItem.Tag != null)
                {
                    DevCtrlInfo DevCtrl = (DevCtrlInfo)DevCtrlItem.Tag;
                    // A non-group device saves only its own entries (GroupID 0), because group
                    // entries belong to the group. A group saves all listed entries.
                    if (CurrentDevice.DevType == DeviceType.DEV_TYPE_GROUP
                        || DevCtrl.GroupID == 0)
                    {
                        DevCtrlList.Add(DevCtrl);
                    }
                }
            }
            MysqlAccess.MySql.DB_UpdateDevCtrlSchedule(CurrentDevice, DevCtrlList);
            // Reloading rebuilds both the list and GroupCtrlList from what the database now holds.
            LoadDevSchedule();
        }

        private void btdAddTime_Click(object sender, EventArgs e)
        {
            int weekDay = 0;
            string dayList = "";
            // Item 0 is the select-all box, so day i sets bit i-1. For example, checking items 1
            // and 3 gives 1 + 4 = 5, the same mask LoadDevSchedule decodes.
            for (int i = 1; i < clBoxDate.Items.Count; ++i)
            {
                if (clBoxDate.GetItemChecked(i))
                {
                    weekDay += 1 << (i - 1);
                    dayList += i + " ";
                }
            }
            // An entry with no weekday is not added.
            if (weekDay == 0)
                return;
            DevCtrlInfo DevCtrl = new DevCtrlInfo();
            DevCtrl.WeekDay = weekDay;
            DevCtrl.ActTime = dPickerTime.Value;
            DevCtrl.Action = cBoxAction.SelectedIndex;
            if (DevCtrl.Action == -1)
                return;
            if(DevCtrl.Action == 4)//通知
            {
                // A notification needs non-empty text and a nonzero display time, which
                // NumNotifyTime allows up to 65535.
                if (TextNotify.TextLength == 0 || NumNotifyTime.Value == 0)
                    return;
                DevCtrl.Notification = TextNotify.Text;
                DevCtrl.NoteTime = (int)NumNotifyTime.Value;
            }
            DevScheduleList.BeginUpdate();
            this.InsertDeviceCtrl(DevCtrl);
            DevScheduleList.EndUpdate();
        }

        private void clBoxDate_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only the select-all box at index 0 drives the other boxes; toggling a single day
            // changes nothing else.
            if (e.Index != 0)
                return;
            // ItemCheck fires before the new state is applied, so this reads the old state. If
            // select-all was checked and is being unchecked, every day is cleared; otherwise every
            // day is checked.
            if (clBoxDate.GetItemChecked(0))
            {
                for (int i = 1; i < clBoxDate.Items.Count; ++i)
                    clBoxDate.SetItemChecked(i, false);
            }
            else
            {
                for (int i = 1; i < clBoxDate.Items.Count; ++i)
                    clBoxDate.SetItemChecked(i, true);
            }
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            if (DevScheduleList.SelectedItems.Count != 1)
                return;
            GLItem DevCtrlItem = (GLItem)DevScheduleList.SelectedItems[0];
            // The existing DevCtrlInfo is changed in place. It is only written after the checks
            // below pass, so a rejected edit leaves it as it was.
            DevCtrlInfo DevCtrl = (DevCtrlInfo)DevCtrlItem.Tag;

            int weekDay = 0;
            string dayList = "";
            for (int i = 1; i < clBoxDate.Items.Count; ++i )
            {
                if(clBoxDate.GetItemChecked(i))
                {
                    weekDay += 1 << (i - 1);
                    dayList += i + " ";
                }
            }
            if (weekDay == 0)
                return;

            if(this.cBoxAction.SelectedIndex == 4)//通知
            {
                if (TextNotify.TextLength == 0 || NumNotifyTime.Value == 0)
                    return;
                DevCtrl.Notification = TextNotify.Text;
                DevCtrl.NoteTime = (int)NumNotifyTime.Value;
            }

            DevCtrl.WeekDay = weekDay;
            DevCtrl.ActTime = dPickerTime.Value;
            DevCtrl.Action = cBoxAction.SelectedIndex;
            DevScheduleList.BeginUpdate();
            // Removing and reinserting the item moves it to its sorted place for the new time.
            DevScheduleList.Items.Remove(DevCtrlItem);
            InsertDeviceCtrl(DevCtrl);
            DevScheduleList.EndUpdate();
        }

        private void cBoxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cBoxAction.SelectedIndex == 4) //通知
            {
                TextNotify.Enabled = true;
                NumNotifyTime.Enabled = true;
                // A newly chosen notification starts with a display time of 30.
                NumNotifyTime.Value = 30;
            }
            else
            {
                // For other actions the notification fields are emptied, so stale text cannot be
                // added with them.
                TextNotify.Text = null;
                NumNotifyTime.Value = 0;
                TextNotify.Enabled = false;
                NumNotifyTime.Enabled = false;
            }
        }

        private void CBoxInherit_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentDevice.DevType == DeviceType.DEV_TYPE_GROUP)
                return;
            // Items to hide are collected first, then removed, so the loop over Items does not run
            // while the list changes.
            ArrayList RemoveItems = new ArrayList();
            this.DevScheduleList.BeginUpdate();
            if (CBoxInherit.Checked == true)
            {
                foreach(GLItem item in DevScheduleList.Items)
                {
                    DevCtrlInfo DevCtrl = (DevCtrlInfo)item.Tag;
                    if(DevCtrl.GroupID != 0)
                    {
                        RemoveItems.Add(item);
                    }
                }
                foreach (GLItem item in RemoveItems)
                    DevScheduleList.Items.Remove(item);
            }
            else
            {
                // Unchecking restores the cached group entries at their sorted places.
                foreach(DevCtrlInfo DevCtrl in GroupCtrlList)
                {
                    this.InsertDeviceCtrl(DevCtrl);
                }
            }
            DevScheduleList.EndUpdate();
        }
        
        private void InsertDeviceCtrl(DevCtrlInfo DevCtrl)
        {
            //加入列表
            int i = 0;
            // Finds the first item whose ActTime is later than the new one, keeping the list
            // ascending by ActTime. Equal times go after existing ones. For example, with 08:00
            // and 12:00 listed, a 10:00 entry gets i = 1. The full DateTime values are compared,
            // date included.
            foreach (GLItem item in DevScheduleList.Items)
            {
                DevCtrlInfo Ctrl = (DevCtrlInfo)item.Tag;
                if (Ctrl.ActTime > DevCtrl.ActTime)
                    break;
                ++i;
            }
            
            GLItem Item;
            Item = new GLItem();
            Item.Tag = DevCtrl;
            {
                string dayList = "";
                for (int j = 0; j < clBoxDate.Items.Count; ++j)
                {
                    if ((1 << j & DevCtrl.WeekDay) != 0)
                        dayList += (j + 1) + " ";
                }
                Item.SubItems[0].Text = dayList;
                Item.SubItems[0].Tag = DevCtrl.WeekDay;
                Item.SubItems[1].Text = DevCtrl.ActTime.ToString("HH:mm:ss");
                Item.SubItems[1].Tag = DevCtrl.ActTime;
                Item.SubItems[2].Tag = DevCtrl.Action;
                // As in LoadDevSchedule, the label comes from selecting the action in cBoxAction,
                // which runs its change handler.
                this.cBoxAction.SelectedIndex = DevCtrl.Action;
                Item.SubItems[2].Text = this.cBoxAction.Text;
                
                DevScheduleList.Items.Insert(i, Item);
                if (DevCtrl.GroupID != 0)
                    Item.SubItems[0].ImageIndex = 0;
                else
                    Item.SubItems[0].ImageIndex = 1;
                // The new or modified entry is left selected.
                Item.Selected = true;
            }
        }
    }
}
