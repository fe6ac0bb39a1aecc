/*
 * Shows one row of the task window, bound either to a task or to a daily receive entry stored in
 * the list item's Data. Setting TaskData or DailyData stores the entry and calls RefreshData,
 * which writes the text and enables the button when IsDone holds. The button then sends a finish
 * or receive request. For a daily entry, Update counts down to the receive time and reassigns the
 * entry when it runs out, so the row refreshes.
 */
namespace ZALROVIA.GUI
{
    using proto;
    using LocalText = global::LocalText;
    using System;
    using System.Text;
    using UnityEngine;

    public class TaskItem : UIListItem
    {
        public UIButton DoneBtn;
        public UILabel Desc;
        /// <summary>
        /// Seconds counted up by Update since the last RefreshData.
        /// </summary>
        private float m_recvTimer;
        /// <summary>
        /// Seconds from the server time at the last RefreshData until the daily entry can be
        /// received.
        /// </summary>
        private float m_recvTime;
        /// <summary>
        /// Last whole-second value written, so the countdown text is rebuilt only once per second.
        /// </summary>
        private int m_deltaTimeValue;

        public override void Awake()
        {
            base.Awake();
            UIEventListener.Get(this.DoneBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.BtnEvent);
        }

        private void BtnEvent(GameObject _btn)
        {
            if (_btn == this.DoneBtn.gameObject)
            {
                // Task rows request finishing by task type; every other row requests the daily
                // receive.
                if (base.Data is pdata.Task)
                {
                    Singleton<NetSender>.Instance.Request_C2GS_FinishTask(this.TaskData.Type);
                }
                else
                {
                    Singleton<NetSender>.Instance.Request_C2GS_DailyRecv(this.DailyData);
                }
            }
        }

        public void RefreshData()
        {
            if (base.Data is pdata.Task)
            {
                pdata.PlayerEntry clientData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                int num = clientData.TaskProgress[(int) this.TaskData.Type];
                if (this.TaskData.Type == TaskType.ExItemTask)
                {
                    CopyConfig config = ConfigBase.GetConfig<CopyConfig>((int) clientData.ExCopyId);
                    string arg = (config == null) ? LocalText.GetString((uint) 0xca1L) : LocalText.GetString(config.note.title);
                    this.Desc.text = LocalText.GetString((uint) 0xc98L, new object[] { arg, this.TaskData.Repeat, num, this.GetRewardText() });
                }
                else if (this.TaskData.Type == TaskType.ArenaTask)
                {
                    this.Desc.text = LocalText.GetString((uint) 0xca3L, new object[] { this.TaskData.Repeat, num, this.GetRewardText() });
                }
                else
                {
                    // Other task types pick their text by adding the type value to a base string
                    // id.
                    this.Desc.text = LocalText.GetString((uint) (0xc95 + (int) this.TaskData.Type), new object[] { this.TaskData.Repeat, num, this.GetRewardText() });
                }
            }
            else
            {
                // RecvTime minus the current server time; zero or below means the entry can be
                // received now.
                this.m_recvTime = this.DailyData.RecvTime - Singleton<Globals>.Instance.MStart.GetServerGMTTime();
                this.m_recvTimer = 0f;
                this.Desc.text = LocalText.GetString((uint) 0xc80L, new object[] { this.DailyData.Idx + 1, this.GetRewardText() });
            }
            // The button label, its sprite and its enabled state all follow IsDone.
            bool flag = this.IsDone();
            GUIManager.SetText(this.DoneBtn, flag ? ((uint) 0xc91L) : ((uint) 0xc92L));
            this.DoneBtn.GetComponentInChildren<UISprite>().gameObject.SetActive(flag);
            this.DoneBtn.isEnabled = flag;
        }

        private bool IsDone()
        {
            if (base.Data is pdata.Task)
            {
                pdata.PlayerEntry clientData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                int num = clientData.TaskProgress[(int) this.TaskData.Type];
                // A negative progress never counts as done, even when Repeat is 0 or below.
                return ((num >= 0) && (num >= this.TaskData.Repeat));
            }
            return (this.m_recvTime <= 0f);
        }

        private void LoadItemText(StringBuilder _sb, pdata.SkillLevel _sl)
        {
            ItemConfig config = ConfigBase.GetConfig<ItemConfig>(_sl.SkillID);
            _sb.Append(config.GetItemQuantityStr(_sl.Level));
        }

        private string GetRewardText()
        {
            StringBuilder builder = new StringBuilder();
            if (base.Data is pdata.Task)
            {
                // Rewards are joined with ", " between entries; an empty reward list gives an
                // empty string.
                foreach (pdata.SkillLevel level in this.TaskData.Reward)
                {
                    if (builder.Length != 0)
                    {
                        builder.Append(", ");
                    }
                    this.LoadItemText(builder, level);
                }
            }
            else
            {
                foreach (pdata.SkillLevel level2 in this.DailyData.Items)
                {
                    if (builder.Length != 0)
                    {
                        builder.Append(", ");
                    }
                    this.LoadItemText(builder, level2);
                }
            }
            return builder.ToString();
        }

        public void Update()
        {
            if ((base.Data is pdata.DailyRecv) && (this.m_recvTimer < this.m_recvTime))
            {
                this.m_recvTimer += Time.deltaTime;
                if (this.m_recvTimer < this.m_recvTime)
                {
                    // Remaining whole seconds, so 5.4 seconds left gives 5; the text is rebuilt
                    // only when this number changes.
                    int num = Mathf.FloorToInt(this.m_recvTime - this.m_recvTimer);
                    if (num != this.m_deltaTimeValue)
                    {
                        this.m_deltaTimeValue = num;
                        this.Desc.text = LocalText.GetString((uint) 0xc80L, new object[] { this.DailyData.Idx + 1, this.GetRewardText() }) + "\n(" + Utils.TimeStampFormat((long) this.m_deltaTimeValue, "HH:mm:ss", false) + ")";
                    }
                }
                else
                {
                    // Reassigning the entry runs RefreshData, which recomputes the remaining time
                    // from server time and resets the counter. This enables the button once the
                    // entry is due.
                    this.DailyData = this.DailyData;
                }
            }
        }

        /// <summary>
        /// Views Data as a task; setting a non-null value refreshes the row.
        /// </summary>
        public pdata.Task TaskData
        {
            get
            {
                return (pdata.Task) base.Data;
            }
            set
            {
                base.Data = value;
                if (value != null)
                {
                    this.RefreshData();
                }
            }
        }

        /// <summary>
        /// Views Data as a daily receive entry; setting a non-null value refreshes the row and
        /// restarts the countdown.
        /// </summary>
        public pdata.DailyRecv DailyData
        {
            get
            {
                return (pdata.DailyRecv) base.Data;
            }
            set
            {
                base.Data = value;
                if (value != null)
                {
                    this.RefreshData();
                }
            }
        }
    }
}
