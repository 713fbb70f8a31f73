/*
 * Holds one schedule task's settings and, for each weekday, its stored play-time record, and turns
 * edits to the day flags and play time into a list of changed records. The constructor marks all
 * seven days off with no record, and AddScheduleChanges compares each day against PlayTime after
 * it passes through Program.SchTime.
 */
using System;

namespace controll
{
   public  class ScheduleNodeTag
    {
       public int EditColumn = -1;
       public int SessionID;
       public string SessionName;
       public DateTime PlayTime;
       /// <summary>
       /// Indexed by weekday 0 to 6; -1 means the day is off and any other value means it is on.
       /// </summary>
       public int[] DayFlags = new int[7];
       /// <summary>
       /// A null entry means the day has no stored play time yet.
       /// </summary>
       public ScheduleInfo[] DaySchedule = new ScheduleInfo[7];
       public int CommonType;
       public int BrdMode;
       public int Priority;
       public int SessionType;
       public int StreamType;
       public int SysEnabled;
       public byte[] RfDevCtrl;
       public uint UserID;
       public string UserName;
       public string ModeName;
       public bool FileValid;
        public ScheduleNodeTag()
        {
            for (int i = 0; i < 7; i++)
            {
                DayFlags[i] = -1;
                DaySchedule[i] = null;
            }
        }

       /// <summary>
       /// Adds to List what stores the task's play times at PlayTime: a day switched off (-1)
       /// deletes its play time (SessionID 0), a moved time updates it, a day switched on without
       /// one inserts it with Flag.
       /// </summary>
       public void AddScheduleChanges(System.Collections.ArrayList List, int Flag)
       {
           DateTime Time = Program.SchTime(PlayTime);
           for (int Day = 0; Day < 7; Day++)
           {
               ScheduleInfo Schedule = DaySchedule[Day];
               if (Schedule != null)
               {
                   if (DayFlags[Day] == -1)
                   {
                       Schedule.SessionID = 0;
                       List.Add(Schedule);
                   }
                   else if (Schedule.Time.TimeOfDay != Time.TimeOfDay)
                   {
                       // For example, a stored 08:00 and a PlayTime of 09:30 update the record and
                       // add it, while equal times add nothing.
                       Schedule.Time = Time;
                       List.Add(Schedule);
                   }
               }
               else if (DayFlags[Day] != -1)
               {
                   // The new record takes this task's SessionID and the caller's Flag.
                   Schedule = new ScheduleInfo();
                   Schedule.SessionID = SessionID;
                   Schedule.WeekDay = Day;
                   Schedule.Time = Time;
                   Schedule.Flag = Flag;
                   List.Add(Schedule);
               }
           }
       }
    }
}
