/*
 * Carries the main view to show, together with the object selected for it, from the navigator to
 * its listeners.
 */
using System;

namespace controll.Source.FrmMain
{
  public enum NavigatorView
  {
    DeviceView,
    SessionView,
    ScheduleView,
    Mediaview
  }

  public class NavigatorEventArgs : EventArgs
  {
    public NavigatorView ViewType;
    public object ViewArg;
    public NavigatorEventArgs(NavigatorView Type,object args)
    {
      this.ViewType=Type;
      this.ViewArg = args;
    }
  }
}
