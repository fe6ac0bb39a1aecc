// Stand-in for the game's servers (not part of the client): the player's tasks (seed.json TaskList,
// progress in TaskProgress by type), the daily rewards (DailyList) and promotion codes (each
// account's own Pcode, bound by another account once).
using System.Linq;

namespace GameServer
{
    using proto;

    public partial class Server
    {
        // A deed of the task's type counts toward it until its reward is taken (progress -1).
        void TaskDone(Conn _conn, PlayerEntry p, TaskType _type)
        {
            if (p.TaskProgress[(int)_type] < 0) return;
            Send(_conn, new GS2C_UpdatePlayer { TaskType = _type, TaskProgressValue = ++p.TaskProgress[(int)_type] });
        }

        // A won copy: a short copy (id 1000 on) counts for the short-copy task, others for the copy task,
        // and the copy that ExCopyId names for the extra-item task.
        void CopyTasks(Conn _conn, PlayerEntry p, int _copyId)
        {
            TaskDone(_conn, p, CopyConfig.IsShortCopy(_copyId) ? TaskType.ShortCopyTask : TaskType.CopyTask);
            if (_copyId == p.ExCopyId) TaskDone(_conn, p, TaskType.ExItemTask);
        }

        GS2C_FinishTask FinishTask(Conn _conn, PlayerEntry p, C2GS_FinishTask _req)
        {
            GS2C_FinishTask t_reply = new GS2C_FinishTask { Type = _req.Type };
            int t_progress = p.TaskProgress[(int)_req.Type];
            Task t_task = p.TaskList.Find(t => t.Type == _req.Type && t_progress >= t.Repeat
                && (t.Pre == -1 || p.CopyList.Exists(c => c.Id == t.Pre)));
            if (t_task == null || t_progress < 0)
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.TaskProgress[(int)_req.Type] = -1;
            Give(_conn, p, t_task.Reward);
            return t_reply;
        }

        // An entry is taken once its RecvTime has come (a non-repeating one only when it has one);
        // the next one comes at the next day's start (UTC).
        GS2C_DailyRecv DailyRecv(Conn _conn, PlayerEntry p, C2GS_DailyRecv _req)
        {
            GS2C_DailyRecv t_reply = new GS2C_DailyRecv();
            DailyRecv t_daily = p.DailyList.Find(d => d.Idx == _req.DailyIdx);
            if (t_daily == null || t_daily.RecvTime > Now() || (!t_daily.Repeat && t_daily.RecvTime <= 0))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            t_daily.RecvTime = NextReset(Now());
            Give(_conn, p, t_daily.Items);
            t_reply.NewDailyRecv.AddRange(p.DailyList);
            return t_reply;
        }

        // A code is another account's Pcode; binding one (only one) gives the player's RpcodeReward.
        GS2C_RecvPCode RecvPCode(Conn _conn, PlayerEntry p, C2GS_RecvPCode _req)
        {
            GS2C_RecvPCode t_reply = new GS2C_RecvPCode { Rpcode = _req.Pcode };
            PlayerEntry t_owner = m_accounts.Values.Select(a => a.Player).FirstOrDefault(o => o != p && o.Pcode == _req.Pcode);
            if (t_owner == null || !string.IsNullOrEmpty(p.Rpcode))
            {
                t_reply.ErrorCode = 1;
                return t_reply;
            }
            p.Rpcode = _req.Pcode;
            p.RpcodeName = t_reply.PromoPlayerName = t_owner.PlayerName;
            p.RpcodeVip = t_reply.PromoPlayerVip = t_owner.Vip;
            t_reply.RewardItems.AddRange(p.RpcodeReward);
            Give(_conn, p, p.RpcodeReward);
            return t_reply;
        }
    }
}
