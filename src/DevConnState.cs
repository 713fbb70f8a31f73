namespace controll
{
    /// <summary>
    /// States of a DevConnect session, reported through MessageEventArgs.State. Idle, Connecting,
    /// Connected, DownLoading, WaitIapRsp, UpLoadCfg and Downloadcfg are states the session is
    /// in; the Complete and Query values are only reported as events.
    /// </summary>
    public enum DevConnState
    {
        State_Idle,
        State_Connecting,
        State_Connected,
        State_DownLoading,
        State_DownComplete,
        State_WaitIapRsp,
        State_UpLoadCfg,
        State_UploadComplete,
        State_Downloadcfg,
        State_DownloadcfgComplete,
        State_QueryOnlineDevs,
        State_QueryComplete
    }

    /// <summary>
    /// Platform codes of sub-devices, chosen by the high nibble of the AppType in a version reply
    /// (0, 1, 2, 3) and compared with FileDescriptor.PlatForm.
    /// </summary>
    public enum FW_PLATFORM : byte
    {
        FW_PLATFORM_IDSCTRL_BA03 = 0xa1,
        FW_PLATFORM_IDSWPCC_BA07 = 0xa0,
        FW_PLATFORM_HOST_BC01 = 0xa3,
        FW_PLATFORM_HOST_BW801 = 0xa2
    }
}
