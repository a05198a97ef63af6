/*
 * Shows the alarms of a remote connection one at a time in a scrolling label. Assigning a
 * connection subscribes to its events. A status change or a refresh clears the list. Reaching
 * "Connected" requests the alarms again. Each alarm response is then merged into the list on the
 * control's thread. Each finished scroll advances to the next entry, wrapping to the first, or
 * blanks the text when no alarms remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Threading;

namespace Selriren.DRALEDOR.VisualControls
{
    public class AlarmScroller : ScrollingLabel
    {
        /// <summary>
        /// Parameterless delegate type, so anonymous methods can be cast and passed to
        /// Control.Invoke.
        /// </summary>
        protected delegate void MethodInvoker();

        /// <summary>
        /// Holds at most one "name - state" entry per alarm name, in arrival order.
        /// </summary>
        private List<string> alarmList = new List<string>();
        private Mutex itemMutex = new Mutex();
        /// <summary>
        /// Index of the entry now shown. Removals can leave it past the end, so OnScrollComplete
        /// wraps it.
        /// </summary>
        private int currentItem;
        private DRALEDORRemote remoteConnection;

        public AlarmScroller()
        {
            currentItem = 0;
            Text = "";
            DelayAtZero = 1000;
        }

        public DRALEDORRemote RemoteConnection
        {
            // Each assignment adds the three handlers to the given connection. Nothing is
            // unsubscribed here.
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
        /// Any status change drops every alarm, since the list is rebuilt from responses to the
        /// alarm request.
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

            // Runs on the event's thread after Invoke has returned, so the clear happens before
            // the request goes out.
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
        /// Marshals the update onto the control's thread, the same thread the clears use.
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
            // An alarm shows once, with its latest state: a "Clear" state removes its entry and
            // any other state replaces it, or is appended when the alarm is new.
            string entry = string.Format("{0} - {1}",
                alarm.m_Name.toString(),
                alarm.m_State.getValue());
            // Search our alarm list for this alarm. Entries are stored as "name - value", and the
            // name may hold a dash itself, so the whole "name - " prefix is compared.
            int i = alarmList.FindIndex(delegate(string s) { return s.StartsWith(alarm.m_Name.toString() + " - "); });
            // Matching uses toString() while the entry shows getValue(). A "Clear" for an alarm
            // not in the list does nothing.
            if (alarm.m_State.toString().Equals("Clear"))
            {
                if (i >= 0)
                    alarmList.RemoveAt(i);
            }
            else if (i >= 0)
            {
                // Replacing in place keeps the alarm's position in the rotation.
                alarmList[i] = entry;
            }
            else
            {
                // Add this astate to the list.
                alarmList.Add(entry);
            }
        }

        /// <summary>
        /// With 3 entries and currentItem 2, currentItem becomes 3 and wraps to 0, showing the
        /// first entry again.
        /// </summary>
        protected override void OnScrollComplete()
        {
            if (alarmList.Count == 0)
            {
                Text = "";
                // currentItem is left unchanged here. Wrapping fixes it once entries return.
                return;
            }
            
            // Scroll to next Item.
            currentItem++;
            if (currentItem >= alarmList.Count)
            {
                currentItem = 0;
            }

            Text = alarmList[currentItem];
        }
    }
}
