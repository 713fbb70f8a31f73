using System.Collections;

namespace controll
{
    /// <summary>
    /// 监控墙: the cameras of the devices selected in the device view (DeviceListView
    /// menuItemCams_Click), one at a time, stepped through with FrmLiveDisp's arrows. FrmLiveDisp
    /// leaves out the devices without a valid camera configuration.
    /// </summary>
    public class DevLivesVideo : FrmLiveDisp
    {
        public DevLivesVideo(ArrayList Devices)
            : base(CameraCfgs(Devices), 0)
        {
        }

        private static ArrayList CameraCfgs(ArrayList Devices)
        {
            ArrayList Cfgs = new ArrayList();
            foreach (DeviceStatus Dev in Devices)
            {
                Cfgs.Add(new DevCameraConfig(Dev.DeviceID));
            }
            return Cfgs;
        }
    }
}
