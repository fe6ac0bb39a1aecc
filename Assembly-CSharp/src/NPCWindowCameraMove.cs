/*
 * Moves the main camera in to face an NPC when its window opens, and back out when it closes.
 * CameraMove hides the main GUI part, saves the camera pose, and finds the city NPC whose id
 * matches the latest NPC-click server response. It then tweens the camera in front of that NPC.
 * WindowClose tweens back to the saved pose and shows the GUI part again, so it relies on
 * CameraMove having run first.
 */
using UnityEngine;

public class NPCWindowCameraMove
{
    private const float AnimationTime = 0.7f;

    private Vector3 m_formerCameraPos;
    private Vector3 m_formerCameraEuler;

    public Vector3 FormerCameraPos
    {
        get { return m_formerCameraPos; }
    }

    public Vector3 FormerCameraEuler
    {
        get { return m_formerCameraEuler; }
    }

    private GameNPC m_currNPC;
    public GameNPC NPC
    {
        get { return m_currNPC; }
    }

    public iTween.EventDelegate MoveStartDelegate
    {
        get;
        set;
    }

    public iTween.EventDelegate MoveEndDelegate
    {
        get;
        set;
    }

    public void CameraMove()
    {
        Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>().HidePart.SetActive(false);
        m_formerCameraPos = Camera.main.transform.position;
        m_formerCameraEuler = Camera.main.transform.eulerAngles;

        // 找到npc，逐级走近
        proto.GS2C_NPCClick t_response = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_NPCClick>();
        CityScene t_cityScene = AbsScene.GetInstance<CityScene>();
        foreach (GameNPC npc in t_cityScene.NPCList)
        {
            if (npc.NPCId == t_response.NPCId)
            {
                m_currNPC = npc;
                // The target is 3 units in front of the NPC, raised by its collider height and 1
                // unit to its left. The camera looks back along the NPC's -forward and is tilted
                // 25 degrees about its right axis.
                Vector3 t_targetPos = npc.transform.position + npc.transform.forward * 3;
                t_targetPos += npc.transform.up * npc.GetColliderHeight();
                t_targetPos += -npc.transform.right * 1;

                Quaternion t_endRotation = Quaternion.LookRotation(-npc.transform.forward);
                t_endRotation = t_endRotation * Quaternion.AngleAxis(25, Vector3.right);

                // The callback given to MoveTo runs the start delegate and then the NPC's welcome
                // sound.
                iTween.MoveTo(Camera.main.gameObject, t_targetPos, AnimationTime, null, () =>
                    {
                        if (MoveStartDelegate != null)
                        {
                            MoveStartDelegate();
                        }
                        m_currNPC.PlayWelcomeSound();
                    });
                iTween.RotateTo(Camera.main.gameObject, t_endRotation.eulerAngles, AnimationTime);

                // Only the first matching NPC is used. With no match, the camera stays put but the
                // GUI part is still hidden.
                break;
            }
        }
    }

    public void WindowClose()
    {
        iTween.RotateTo(Camera.main.gameObject, m_formerCameraEuler, AnimationTime);
        iTween.MoveTo(Camera.main.gameObject, m_formerCameraPos, AnimationTime, null, () =>
            {
                // The check covers the case where CameraMove found no matching NPC.
                if (m_currNPC != null)
                {
                    m_currNPC.PlayLeaveSound();
                }
                if (MoveEndDelegate != null)
                {
                    MoveEndDelegate();
                }
            });
        Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>().HidePart.SetActive(true);
    }
}
