/*
 * Keeps in-memory copies of the group and device lists, loaded from MySQL on form load, and edits
 * them in place until they are submitted. GetCacheGroup and GetCacheDev filter these copies by
 * parent ID, and UpdateDevGroup and DeleteDevice change them. For groups, OnLine serves as the
 * group ID that ParentID values point at.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using controll.Source.Public;

namespace controll
{
    public partial class FrmGroupSetting
    {
        private DeviceStatus CurrentGroup = null;       // 当前分区
        private ArrayList CacheGroupList = null;
        private ArrayList CacheDevList = null;

        /// <summary>
        /// Position of SubmitTimerTask in its write-back; SetGroup marks the first pass over the
        /// groups as done.
        /// </summary>
        private int SubmitGroupIndex = 0;
        private Boolean SetGroup = false;

        private void FrmGroupSetting_Load(object sender, EventArgs e)
        {
            // Both caches are filled before the views receive this form and GroupList refreshes.
            CacheGroupList = MysqlAccess.MySql.DB_GetAllGroup();
             CacheDevList = MysqlAccess.MySql.DB_GetDevList(0, false);

             GroupList.DeviceTmp = this;
             DevList.DeviceTmp = this;
             GroupList.ControlRefresh();
        }

        public ArrayList GetCacheGroup(int ParentID)
        {
            ArrayList Result = new ArrayList();
            foreach(DeviceStatus dev in CacheGroupList)
            {
                if(dev.ParentID == ParentID)
                {
                    Result.Add(dev);
                }
            }
            return Result;
        }

        public ArrayList GetCacheDev(int ParentID)
        {
            ArrayList Result = new ArrayList();
            foreach (DeviceStatus dev in CacheDevList)
            {
                if (dev.ParentID == ParentID)
                {
                    Result.Add(dev);
                }
            }
            return Result;
        }

        /// <summary>
        /// One more than the largest group ID, or 1 for an empty cache; IDs 1, 4 and 2 give 5.
        /// </summary>
        private int GetNewGroupID()
        {
            int MaxID = 0x0001;
            foreach (DeviceStatus dev in CacheGroupList)
            {
                if (dev.OnLine >= MaxID)
                {
                    MaxID = dev.OnLine + 1;
                }
            }
            return MaxID;
        }

        private int GetParentID(int GroupID)
        {
            foreach(DeviceStatus dev in CacheGroupList)
            {
                if(dev.OnLine == GroupID)
                {
                    return dev.ParentID;
                }
            }
            return 0;
        }

        public int UpdateDevGroup(DeviceStatus Dev)
        {
            // Counts the device plus its ancestors and rejects with 0 past five levels; a chain 3
            // to 2 to 0 gives depth 3. GetParentID returns 0 for an unknown ID, which ends the
            // walk, and the depth cap also ends it if the chain loops.
            int TreeDepth = 0x1;
            for(int parenid = Dev.ParentID; parenid > 0; parenid = GetParentID(parenid))
            {
                if(++TreeDepth > 5)
                {
                    return 0;
                }
            }
            // 添加分区
            if (Dev.DevType == DeviceType.DEV_TYPE_GROUP)
            {
                // A group with OnLine 0 is new: it gets an ID and joins the cache. Other device
                // types just return 1.
                if(0 == Dev.OnLine)
                {
                    Dev.OnLine = GetNewGroupID();
                    CacheGroupList.Add(Dev);
                }
                return Dev.OnLine;
            }
            return 0x01;
        }

        public Boolean DeleteDevice(DeviceStatus Group)
        {
            if(Group.DevType != DeviceType.DEV_TYPE_GROUP)
            {
                return false;
            }
            // Detached devices move to ParentID 0; the group itself stays in CacheGroupList with
            // ParentID -1.
            foreach(DeviceStatus dev in CacheDevList)
            {
                if (dev.ParentID == Group.OnLine)
                {
                    dev.ParentID = 0;
                }
            }
            Group.ParentID = -1;
            return true;
        }
    }
}
