/*
 * Two enums that choose how a DeviceListView shows devices: its check and menu style, and tree or
 * flat list.
 */
namespace controll.Source.Public
{
    // DeviceListView 的显示方式
    public enum DevListViewType
    {
        Normal,             // 设备管理视图, 带右键菜单
        CompactNonCheck,
        CompactTwoCheck,
        CompactTriCheck,
        BrowseMode
    }

    public enum DevListDisplayType
    {
        Tree,
        List
    }
}
