using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Threading;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// Shows one active alarm at a time as "name - value" and advances to the next whenever a
    /// scroll pass ends.
    /// </summary>
    public class AlarmScroller : ScrollingLabel
    {
        protected delegate void MethodInvoker();

        private List<string> alarmList = new List<string>();
        private Mutex itemMutex = new Mutex();
        private int currentItem;
        private DRALEDORRemote remoteConnection;

        public AlarmScroller()
        {
            currentItem = 0;
            Text = "";
            DelayAtZero = 1000;
        }

        /// <summary>
        /// Each set subscribes the handlers to the given connection, so setting it twice on the
        /// same connection delivers every event twice.
        /// </summary>
        public DRALEDORRemote RemoteConnection
        {
            set
            {
                remoteConnection = value;

                remoteConnection.AlarmRespEvent +=
                    new AlarmRespEventHandler(remoteConnection_AlarmRespEvent);

                remoteConnection.AlarmRefreshEvent +=
                    new EventHandler(remoteConnection_AlarmRefreshEvent);

                remoteConnection.ConnectStatusEvent +=
                    new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
            }
        }

        /// <summary>
        /// Any status change empties the list; only on "Connected" is a fresh alarm list requested
        /// from the remote end.
        /// </summary>
        private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate()
                {
                    alarmList.Clear();
                });
            }
            else
            {
                alarmList.Clear();
            }

            if (e.ConnectStatus.Equals("Connected"))
                remoteConnection.SendAlarmReq();
        }

        private void remoteConnection_AlarmRefreshEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker m = delegate()
                {
                    alarmList.Clear();
                };

                Invoke(m);
            }
            else
            {
                alarmList.Clear();
            }
        }

        /// <summary>
        /// Alarm responses may arrive off the UI thread, so the list update is marshalled onto it
        /// with Invoke.
        /// </summary>
        private void remoteConnection_AlarmRespEvent(object sender, AlarmRespEventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker m = delegate()
                {
                    UpdateAlarm(e.AlarmResp);
                };

                Invoke(m);
            }
            else
            {
                UpdateAlarm(e.AlarmResp);
            }
        }

        private void UpdateAlarm(AlarmResp alarm)
        {
            // A "Clear" state removes the first entry whose text before the dash matches the alarm
            // name; other states append, so repeated reports can add duplicates.
            if (alarm.m_State.toString().Equals("Clear"))
            {
                // Search our alarm list for this alarm and
                // remove it if there.
                for (int i = 0; i < alarmList.Count; i++)
                {
                   // Entries are stored as "name - value", so the part before the first dash is
                   // the name.
                   string[] str = alarmList[i].Split('-');
                   if (str[0].Trim().Equals(alarm.m_Name.toString()))
                   {
                       alarmList.RemoveAt(i);
                       break;
                   }
                }
            }
            else
            {
                // Add this astate to the list.
                alarmList.Add(string.Format("{0} - {1}",
                    alarm.m_Name.toString(),
                    alarm.m_State.getValue()));
            }
        }

        /// <summary>
        /// With alarms A, B and C and currentItem at 2, the next pass wraps to 0 and shows A.
        /// </summary>
        protected override void OnScrollComplete()
        {
            if (alarmList.Count == 0)
            {
                Text = "";
                return;
            }
            
            // Scroll to next Item.
            currentItem++;
            // Removals can shrink the list below the saved index, so this check also pulls it back
            // into range.
            if (currentItem >= alarmList.Count)
            {
                currentItem = 0;
            }

            Text = alarmList[currentItem];
        }
    }
}
