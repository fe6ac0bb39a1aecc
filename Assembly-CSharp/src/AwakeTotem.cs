/*
 * Drops a totem that stuns nearby opponents at intervals. StartEffect rolls the trigger chance and
 * fixes the totem position. A coroutine then spawns the model, runs for the totem buff's duration,
 * and at each stun interval stuns one random opposing character in range. OnDisable destroys the
 * model, both when the coroutine ends and when the component is disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AwakeTotem : AwakeSkill
{
    private GameObject m_totem;
    private Vector3 m_totemPos;

    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        BuffConfig buff = _awakeSkill.GetBuffConfig(2);
        // The effect continues only when the roll does not exceed Rate, so a rate of 0.25 proceeds
        // about a quarter of the time.
        if (Random.Range(0f, 1f) > buff.Rate.GetValue(_awakeSkill.Level))
            return;

        // Places the totem 1.5 units past the target, on the line from the owner through the
        // target.
        m_totemPos = _target.position + (_target.position - _awakeSkill.SkillOwner.ChaOwner.transform.position).normalized * 1.5f;
        StartCoroutine(Processing(_awakeSkill));
    }

    private IEnumerator Processing(GameSkill _awakeSkill)
    {
        // 添加图腾模型
        HitWeapon weapon = Resources.Load<GameObject>("SkillWeapon/" + _awakeSkill.SkillAttr.Weapon).GetComponent<HitWeapon>();

        m_totem = (GameObject)Object.Instantiate(weapon.WeaponStartPrefab);
        m_totem.transform.parent = null;
        m_totem.transform.localScale = Vector3.one;       //因为世界坐标值可能为1.007天杀的订
        // With no parent, the local position equals the world position.
        m_totem.transform.localPosition = m_totemPos;

        CopyScene scene = AbsScene.GetInstance<CopyScene>();

        BuffConfig totemBuf = _awakeSkill.GetBuffConfig(0);
        BuffConfig stunBuf = _awakeSkill.GetBuffConfig(1);
        List<GameCha> sencondSkillEffectCha = new List<GameCha>();

        float dura = totemBuf.Time.GetValue(_awakeSkill.Level);
        float timer = 0f;

        //释放眩晕
        float interval = stunBuf.Time.GetValue(_awakeSkill.Level);
        float timer1 = 0f;//释放眩晕的tiemr

        while (timer < dura)
        {
            // Waiting here while the game is paused keeps both timers frozen.
            while (CopyScene.IsPauseState())
                yield return null;
            
            if ((timer1 += Time.deltaTime) >= interval)
            {
                timer1 = 0;
                sencondSkillEffectCha.Clear();
                float range = stunBuf.Range.GetValue(_awakeSkill.Level);
                range *= range;
                // An enemy owner targets the hero list plus the calling list; any other owner
                // targets the enemy list.
                if (_awakeSkill.SkillOwner.ChaOwner is GameEnemy)
                {
                    LoadChaList(range, scene.GetHeroList(), sencondSkillEffectCha);
                    LoadChaList(range, scene.GetCallingList(), sencondSkillEffectCha);
                }
                else
                {
                    LoadChaList(range, scene.GetEnemyList(), sencondSkillEffectCha);
                }

                if (sencondSkillEffectCha.Count > 0)
                {
                    GameCha cha = sencondSkillEffectCha[Random.Range(0, sencondSkillEffectCha.Count)];
                    cha.StartIdle();
                    if (cha.ChaAttr.AddBuff(stunBuf, _awakeSkill))
                    {
                        GameObject hitPrefab = weapon.CreateHitEffect(cha.transform);
                        GameObject.Destroy(hitPrefab, stunBuf.Time.GetValue(_awakeSkill.Level));
                    }
                }
            }
            timer += Time.deltaTime;
            yield return null;
        }

        OnDisable();
    }

    public void OnDisable()
    {
        if (m_totem != null)
        {
            GameObject.Destroy(m_totem);
            m_totem = null;
        }
    }

    /// <summary>
    /// Adds attackable characters within range of the totem. The range arrives already squared; for
    /// example, a range of 3 arrives as 9.
    /// </summary>
    private void LoadChaList(float _sqrRange, System.Collections.IList _list, System.Collections.IList _addList)
    {
        foreach (GameCha cha in _list)
        {
            if (cha.CanBeAttackTarget())
            {
                float sqdist = (cha.transform.position - m_totemPos).sqrMagnitude;
                if (sqdist <= _sqrRange)
                {
                    _addList.Add(cha);
                }
            }
        }
    }
}
