namespace controll
{
    /// <summary>
    /// Device states and control-panel command codes used by DeviceControl. They are const
    /// because DeviceControl uses them as case labels.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// State_SysPower. 0 off and 1 on are the values DeviceListView shows; 2 is "disabled"
        /// there, so restarting takes the next free value (not fixed by the code).
        /// </summary>
        public const int CENTRAL_POWER_OFF = 0;
        public const int CENTRAL_POWER_ON = 1;
        public const int CENTRAL_POWER_RESTARTING = 3;

        /// <summary>
        /// State_PC: DeviceListView shows 1 as on and anything else as off.
        /// </summary>
        public const int PC_POWER_OFF = 0;

        /// <summary>
        /// State_ProjectorStatus as DeviceListView draws it: 0 off, 1 on, 2 opening, 3 closing.
        /// </summary>
        public const int PROJECTOR_STATUS_CLOSE = 0;
        public const int PROJECTOR_STATUS_OPEN = 1;
        public const int PROJECTOR_STATUS_OPENING = 2;
        public const int PROJECTOR_STATUS_CLOSING = 3;

        /// <summary>
        /// State_CurrAudio: DeviceListView shows 4 as a session playing normally.
        /// </summary>
        public const int AUDIO_TYPE_NORMAL = 4;

        /// <summary>
        /// State_MicState: open 1 / closed 0, as the projector and power states (not fixed by the
        /// code).
        /// </summary>
        public const int MIC_CLOSE = 0;
        public const int MIC_OPEN = 1;

        /// <summary>
        /// State_CurrProjectorSrc, in the order of the panel's input buttons. The code fixes no
        /// value; they only need to differ.
        /// </summary>
        public const int PROJECTOR_TYPE_INPUT_PC = 0;
        public const int PROJECTOR_TYPE_INPUT_LAPTOP = 1;
        public const int PROJECTOR_TYPE_INPUT_DIGIT = 2;
        public const int PROJECTOR_TYPE_INPUT_VIDEO = 3;

        /// <summary>
        /// Request arguments (param1). Power off/on are 0/1 as in DeviceListView's command 62;
        /// mute 1 / unmute 0 mirror State_Mute (1 = muted). The PC reset value is not fixed by
        /// the code and only differs from off/on.
        /// </summary>
        public const int RQST_POWER_OFF = 0;
        public const int RQST_POWER_ON = 1;
        public const int RQST_PC_POWER_RESET = 2;
        public const int RQST_AUDIO_UNMUTE = 0;
        public const int RQST_AUDIO_MUTE = 1;
        public const int RQST_MIC_UNMUTE = 0;
        public const int RQST_MIC_MUTE = 1;

        /// <summary>
        /// Restart polling of the power button: CTRL_RETRIVE_COUNT queries, CTRL_RETRIVE_PERIOD ms
        /// apart.
        /// </summary>
        public const int CTRL_RETRIVE_COUNT = 5;
        public const int CTRL_RETRIVE_PERIOD = 500;

        /// <summary>
        /// Command codes for DB_PostDevCtrlCmd. QUERY_POWER is 62, the power command DeviceListView
        /// sends with the same arguments (0 off, 1 on). The code fixes none of the others: they get
        /// distinct values of their own, clear of the codes used elsewhere (55, 56, 58, 62, 63, 64,
        /// 135), until the server's codes are known.
        /// </summary>
        public const int QUERY_POWER = 62;
        public const int QUERY_POWER_RESATRT = 240;
        public const int CMD_PC_POWERONOFF = 241;
        public const int CMD_PROJECTOR_ONOFF = 242;
        public const int CMD_PROJECTOR_INPUT = 243;
        public const int CMD_AUDIO_MUTE = 244;
        public const int CMD_MIC_MUTE = 245;
        public const int CMD_AUDIO_VOLUME_SET = 246;
        public const int CMD_CHANGE_SES = 247;
    }
}
