/*
 * Shows a task window: a game ad text, at most one pending daily receive entry, then the tasks the
 * player can currently see, with finished ones first. The title shows the task reset timer.
 * RefreshTaskItem rebuilds the list from the player's client data, and each TaskItem formats and
 * handles its own entry.
 */
namespace ZALROVIA.GUI
{
    using proto;
    using LocalText = global::LocalText;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;

    public class GUITask : GUIWindowForm
    {
        public UILabel Title;
        public ScrollTextArea GameAdText;
        public UIScrollList TaskList;
        public TaskItem TaskItemPrefab;
        public UIButton MoreAppsBtn;
        /// <summary>
        /// Last reset timer value shown, so the title text is rebuilt only when that value changes.
        /// </summary>
        private int m_resetTimer;

        public override void Awake()
        {
            base.Awake();
            this.GameAdText.SetText(Singleton<GameDataManager>.Instance.GameAD, true);
            this.RefreshTaskItem(true);
            // The more-apps button is wired only when the native side offers that function, and is
            // hidden otherwise.
            if (Singleton<Globals>.Instance.MNativeProxy.HasMoreAppsFunc())
            {
                UIEventListener.Get(this.MoreAppsBtn.gameObject).onClick = delegate (GameObject a) {
                    Singleton<Globals>.Instance.MNativeProxy.PopupMoreApps();
                };
            }
            else
            {
                this.MoreAppsBtn.gameObject.SetActive(false);
            }
        }

        public void RefreshTaskItem(bool _listAnimation = false)
        {
            pdata.PlayerEntry t_entry;
            this.TaskList.ClearList(true);
            t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            // Only the first daily entry that is not Repeat and has a positive RecvTime gets a
            // row.
            foreach (pdata.DailyRecv recv in t_entry.DailyList)
            {
                if (!recv.Repeat && (recv.RecvTime > 0))
                {
                    TaskItem item = (TaskItem) UnityEngine.Object.Instantiate(this.TaskItemPrefab);
                    item.DailyData = recv;
                    this.TaskList.AddItem(item, -1);
                    break;
                }
            }
            List<pdata.Task> list = new List<pdata.Task>();
            foreach (pdata.Task task in t_entry.TaskList)
            {
                // A negative progress value hides that task type. Arena tasks also need an arena
                // group, ExItem tasks need an ExCopyId of zero or more, and any task whose Pre is
                // not -1 needs that copy completed.
                if (t_entry.TaskProgress[(int) task.Type] >= 0)
                {
                    if (task.Type == TaskType.ArenaTask)
                    {
                        if (t_entry.ArenaData.Groups == 0)
                        {
                            continue;
                        }
                    }
                    else if ((task.Type == TaskType.ExItemTask) && (t_entry.ExCopyId < 0))
                    {
                        continue;
                    }
                    if ((task.Pre == -1) || Singleton<GameDataManager>.Instance.IsCopyCompleted(task.Pre))
                    {
                        list.Add(task);
                    }
                }
            }
            // Finished tasks (progress at or above Repeat) come first, ordered by type. Unfinished
            // ones follow by progress, highest first, so progress 3 sorts before progress 1.
            list.Sort((x, y) => {
                int num = t_entry.TaskProgress[(int) x.Type];
                int num2 = t_entry.TaskProgress[(int) y.Type];
                bool flag = num >= x.Repeat;
                bool flag2 = num2 >= y.Repeat;
                if (flag && flag2)
                {
                    return ((int) x.Type - (int) y.Type);
                }
                if (flag)
                {
                    return -1;
                }
                if (flag2)
                {
                    return 1;
                }
                return (num2 - num);
            });
            foreach (pdata.Task task2 in list)
            {
                TaskItem item = (TaskItem) UnityEngine.Object.Instantiate(this.TaskItemPrefab);
                item.TaskData = task2;
                this.TaskList.AddItem(item, -1);
            }
            this.TaskList.ArrageItems(_listAnimation, false);
        }

        public override void Update()
        {
            base.Update();
            // Polled every frame; the title is reformatted as HH:mm:ss only when this value
            // changes.
            int taskResetTimer = Singleton<Globals>.Instance.MStart.GetTaskResetTimer();
            if (this.m_resetTimer != taskResetTimer)
            {
                this.m_resetTimer = taskResetTimer;
                this.Title.text = LocalText.GetString((uint) 0xc8fL, new object[] { Utils.TimeStampFormat((long) this.m_resetTimer, "HH:mm:ss", false) });
            }
        }
    }
}
