/*
 * Enemy that leaps forward when a hit puts its skill 0 into cooldown. OnHurt detects that
 * transition, sets up a parabola along the enemy's facing and starts JumpProcess. Update skips the
 * base AI while the jump runs. After the arc, a raycast along the path pulls the enemy back to the
 * first obstacle it crossed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameJumpEnemy : GameSkillEnemy
{
    private bool m_jumpState = false;
    /// <summary>
    /// Distance of the jump; replaced by the second parameter field.
    /// </summary>
    private float m_jumpLength = 4.0f;

    ParabolaLogic m_logic = new ParabolaLogic();

    public GameJumpEnemy()
        : base()
    {
    }

    public override void Update()
    {
        if (m_jumpState)
        {
            return;
        }
        base.Update();
    }

    public override void ParseParam(string _param)
    {
        base.ParseParam(_param);

        string[] t_skillParm = _param.Split(',');
        m_jumpLength = float.Parse(t_skillParm[1], System.Globalization.CultureInfo.InvariantCulture);
    }

    public override bool OnHurt(GameCha _who, ref float _hurtHP)
    {
        GameSkill t_skill = GetSkill(0);
        bool t_isCDTime = t_skill.IsCDTime();
        bool t_onHurt = base.OnHurt(_who, ref _hurtHP);
        // The skill was ready before base.OnHurt and is in cooldown after it, meaning this hit
        // triggered it; hits taken during cooldown start no jump.
        if (!t_isCDTime && t_skill.IsCDTime())
        {//开始释放技能
            m_logic.Init(transform, 0.5f, m_jumpLength, 20, transform.forward);
            StartCoroutine(JumpProcess());
        }
        return t_onHurt;
    }

    private IEnumerator JumpProcess()
    {
        m_jumpState = true;
        Vector3 t_originalPos = transform.localPosition;
        Vector3 t_dir = transform.forward;
        float t_time = PlayAttackAction(1);
        yield return new WaitForSeconds(t_time);
        SetIgnoreCollision(true);
        // Advances the arc once per frame until m_logic.Update reports it finished.
        while (!m_logic.Update())
        {
            yield return null;
        }

        float t_length = (transform.localPosition - t_originalPos).magnitude;
        Ray t_ray = new Ray(t_originalPos + new Vector3(0.0f, 1.0f, 0.0f), t_dir);
        RaycastHit t_hit;
        // The ray starts 1 unit above the start, follows the original facing for the distance
        // travelled and hits only layer 16; on a hit, the enemy is placed at the hit point,
        // adjusted to terrain height.
        if (Physics.Raycast(t_ray, out t_hit, t_length, 1 << 16))
        {
            t_originalPos = t_hit.point;
            CopyScene.TestTerrainHeight(ref t_originalPos);
            transform.localPosition = t_originalPos;
        }

        SetIgnoreCollision(false);
        m_jumpState = false;
        if (State != ChaState.Move)
        {//受到攻击中断
            // The chase target is cleared so the next idle step picks a destination again.
            ChaseTarget = null;
            StartIdle();
        }
    }
}
