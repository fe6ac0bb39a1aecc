/*
 * Base window for hero lists. It fills a scroll list with the player's heroes sorted by combat
 * power and shows the selected hero's items in package slots. Subclasses can also keep a second
 * list of heroes picked to fight. Tapping a hero toggles it in and out of that fight list, plays a
 * fading fly-over copy between the lists and rebuilds the sorted fight list each time. Enabled
 * windows register in a static list, so RefreshHeroAttr can update every open hero window when
 * hero data changes. Subclasses supply HeroItemTappedEvent and, optionally, the fight list through
 * GetFightHeroesScrollList.
 */
using System;
using System.Collections.Generic;
using pdata;
using UnityEngine;

public abstract class GUIHero : GUIWindowForm
{
    /// <summary>
    /// Duration in seconds of the fly-over animation; it is also the divisor that turns elapsed
    /// time into the fade ratio.
    /// </summary>
    const float AnimationMoveTime = 1.0f;

    /// <summary>
    /// Registry of enabled hero windows that RefreshHeroAttr walks. OnEnable adds without
    /// duplicates; OnDisable and Close remove.
    /// </summary>
    static List<GUIHero> sm_GUIHeroList = new List<GUIHero>();

    public UIScrollList HeroList;

    public HeroListItem SelectedHeroItem
    {
        get
        {
            if (HeroList.SelectedItem != null)
            {
                return (HeroListItem)HeroList.SelectedItem;
            }
            return null;
        }
    }

    public void ClearSelectedHeroItem()
    {
        HeroList.SelectedItem = null;
    }

    /// <summary>
    /// Original hero list items currently picked to fight. The fight scroll list shows fresh copies
    /// of them, rebuilt by RefreshFightHeroesList.
    /// </summary>
    List<HeroListItem> m_fightHeroes = new List<HeroListItem>();
    public List<HeroListItem> FightHeroes
    {
        get
        {
            return m_fightHeroes;
        }
    }
    protected PackageItemSlot[] m_heroListItemPackageItems;
    /// <summary>
    /// Set in Start. Until then, tapping a hero leaves the fight list alone, so selections made
    /// during setup do not add fighters.
    /// </summary>
    bool m_started = false;

    /// <summary>
    /// Returning null, the default, turns off the fight list: RemoveFightHeroes returns early,
    /// Awake skips the event hookup, and taps never add or remove fighters.
    /// </summary>
    protected virtual UIScrollList GetFightHeroesScrollList()
    {
        return null;
    }

    /// <summary>
    /// Duplicates are ignored. A new entry flies from the tapped item toward the fight list, and
    /// then the fight list is rebuilt.
    /// </summary>
    protected virtual void AddFightHeroItem(HeroListItem _item)
    {
        if (!FightHeroes.Contains(_item))
        {
            FightHeroes.Add(_item);
            StartFightHeroesMoveAni(_item, GetFightHeroesScrollList());
            RefreshFightHeroesList();
        }
    }

    protected virtual void RemoveFightHeroes(Hero _h)
    {
        UIScrollList scrollList = GetFightHeroesScrollList();
        if (scrollList == null)
        {
            return;
        }
        // The break right after Remove ends the foreach before it advances over the changed list,
        // which would otherwise throw.
        foreach (HeroListItem fightItem in FightHeroes)
        {
            if (fightItem.HeroData == _h)
            {
                FightHeroes.Remove(fightItem);
                // 从列表还原到原来选中的状态
                for (int i = 0; i < scrollList.Count; ++i)
                {
                    UIListItem listItem = scrollList.GetItem(i);
                    if (fightItem.HeroData == listItem.Data)
                    {
                        // Animates from the matching copy in the fight list back toward the main
                        // hero list.
                        StartFightHeroesMoveAni(listItem, HeroList);
                        break;
                    }
                }

                // The original item's header loses its fight mark; RefreshFightHeroesList then
                // rebuilds copies for the heroes that remain.
                fightItem.HeaderSlot.SetFightEnable(false);
                break;
            }
        }
        RefreshFightHeroesList();
    }

    /// <summary>
    /// Unmarks every picked hero before emptying the set, and clears the fight scroll list only
    /// when the subclass has one.
    /// </summary>
    protected void ClearFightHeroes()
    {
        foreach (HeroListItem fightItem in FightHeroes)
        {
            fightItem.HeaderSlot.SetFightEnable(false);
        }

        FightHeroes.Clear();

        if (GetFightHeroesScrollList() != null)
        {
            GetFightHeroesScrollList().ClearList();
        }
    }

    protected void RefreshFightHeroesList()
    {
        RefreshFightHeroListImpl(GetFightHeroesScrollList(), FightHeroes);
    }

    protected static Comparison<FightHeroItem> GetFightHeroItemCmp()
    {
        // Orders heroes by attack range, longest first. It uses the passive skill's range only
        // when both heroes have one, and the base attribute range otherwise; equal ranges fall
        // back to higher LogicID first. Example: x range 2 and y range 5 give 3 > 0, so 1 is
        // returned and x sorts after y.
        return (FightHeroItem x, FightHeroItem y) =>
        {
            float attackRanage;
            if (x.PassiveSkillAttr != null && y.PassiveSkillAttr != null)
            {
                attackRanage = y.PassiveSkillAttr.GetAttackRange(false) - x.PassiveSkillAttr.GetAttackRange(false);
            }
            else
            {
                attackRanage = y.HeroData.Attrs.BaseAttr.AttackRange - x.HeroData.Attrs.BaseAttr.AttackRange;
            }
            if (attackRanage > 0)
            {
                return 1;
            }
            else if (attackRanage < 0)
            {
                return -1;
            }
            return y.HeroData.Attrs.BaseAttr.LogicID - x.HeroData.Attrs.BaseAttr.LogicID; 
        };
    }

    /// <summary>
    /// _scrollList must not be null, since it is cleared first. Every entry of _fightHeroes is cast
    /// to FightHeroItem, so each must be one or the cast throws. Sorted entries are shown as new
    /// instances from FightHeroItemPrefab that carry only HeroData, while the fight mark is set on
    /// the original item's header.
    /// </summary>
    protected static void RefreshFightHeroListImpl(UIScrollList _scrollList, List<HeroListItem> _fightHeroes)
    {
        _scrollList.ClearList();

        if (_fightHeroes.Count == 0)
        {
            return;
        }

        List<FightHeroItem> sortFightHeroes = new List<FightHeroItem>();
        foreach (HeroListItem f in _fightHeroes)
        {
            sortFightHeroes.Add((FightHeroItem)f);
        }

        sortFightHeroes.Sort(GetFightHeroItemCmp());

        foreach (HeroListItem f in sortFightHeroes)
        {
            FightHeroItem newF = (FightHeroItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
            newF.HeroData = f.HeroData;
            f.HeaderSlot.SetFightEnable(true);
            _scrollList.AddItem(newF);
        }

        _scrollList.ArrageItems();
    }

    /// <summary>
    /// Plays a fly-over from _item toward _dst using a clone, so the real item stays in place. The
    /// clone gets its collider disabled so it takes no taps, sits on the overlay panel, and has its
    /// widget depths raised by 100 to draw above the lists.
    /// </summary>
    protected void StartFightHeroesMoveAni(UIListItem _item, Component _dst)
    {
        UIListItem t_ani = (UIListItem)GameObject.Instantiate(_item);

        t_ani.collider.enabled = false;
        t_ani.transform.parent = Singleton<Globals>.Instance.MGUIManager.MOverlayPanel.transform;
        t_ani.transform.localScale = Vector3.one;

        UIWidget[] t_widgets = t_ani.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget w in t_widgets)
        {
            w.depth += 100;
        }

        // Both ends are converted from screen positions into GUI world positions, so the clone
        // starts exactly over _item.
        Vector3 t_src = GUIManager.GetUIScreenPos(_item);
        t_src = ScreenPosToGUIWorldPos(t_src);
        t_ani.transform.localPosition = t_src;

        Vector3 t_dst = GUIManager.GetUIScreenPos(_dst);
        t_dst = ScreenPosToGUIWorldPos(t_dst);

        float t_timer = 0;
        iTween.MoveTo(t_ani.gameObject, t_dst, AnimationMoveTime
          , new iTween.EventDelegate(() => {
              t_timer += Time.deltaTime;
              float t_ratio = t_timer / AnimationMoveTime;
              t_ratio = iTween.easeOutCirc(0, 1, t_ratio);
              t_ratio = 1 - t_ratio;

              foreach (UIWidget w in t_widgets)
              {
                  w.alpha = t_ratio;
              }
          })
          , new iTween.EventDelegate(() => {
              Destroy(t_ani.gameObject);
          })
          );
    }

    public override void Awake()
    {
        base.Awake();
        // Passing true includes inactive slots, so every item slot is wired up even if it is
        // hidden at this point.
        m_heroListItemPackageItems = HeroList.GetComponentsInChildren<PackageItemSlot>(true);
        foreach (PackageItemSlot t_heroPackageItem in m_heroListItemPackageItems)
        {
            t_heroPackageItem.EnableSelectedScale = true;
            t_heroPackageItem.ItemClickEvent = HeroListItemPackageItemsEvent;
            t_heroPackageItem.SetEnablePressInfo(true);
        }
        
        // The hero list is filled before the selection handler is attached.
        RefreshHeroesList();
        HeroList.SetSelectChangeEvent(HeroItemTappedEventImpl, false);

        if (GetFightHeroesScrollList() != null)
        {
            GetFightHeroesScrollList().SetSelectChangeEvent(FightHeroItemListEvt, true);
        }
    }

    public void OnDisable()
    {
        sm_GUIHeroList.Remove(this);
    }

    public void OnEnable()
    {
        if (!sm_GUIHeroList.Contains(this))
        {
            sm_GUIHeroList.Add(this);
        }
    }

    public override void Start()
    {
        base.Start();

        m_started = true;
    }

    protected virtual void FightHeroItemListEvt(UIListItem _item)
    {
        if (_item != null && _item.Selected)
        {
            FightHeroItem fightHeroItem = (FightHeroItem)_item;
            RemoveFightHeroes(fightHeroItem.HeroData);
        }
    }

    /// <summary>
    /// Tapping a hero shows its items and toggles it in the fight list: heroes already picked are
    /// removed, others are added. HeroItemTappedEvent runs in every case, even with a null
    /// selection.
    /// </summary>
    void HeroItemTappedEventImpl(UIListItem _item)
    {
        if (SelectedHeroItem != null)
        {
            RefreshHeroItems(SelectedHeroItem.HeroData);
            // 只有在列表还没有初始化的时候，不要管右边的列表
            if (GetFightHeroesScrollList() != null && m_started)
            {
                if (FightHeroes.Contains(SelectedHeroItem))
                {
                    RemoveFightHeroes(SelectedHeroItem.HeroData);
                }
                else
                {
                    AddFightHeroItem(SelectedHeroItem);
                }
            }
        }
        HeroItemTappedEvent(SelectedHeroItem);
    }

    /// <summary>
    /// Slots are filled in order from the hero's items, and spare slots get null. Example: six
    /// slots and four items leave slots 4 and 5 empty; items beyond the slot count are not shown.
    /// </summary>
    void RefreshHeroItems(Hero _hero)
    {
        List<ItemAttr> itemList = _hero.ItemList;
        for (int i = 0; i < m_heroListItemPackageItems.Length; ++i)
        {
            m_heroListItemPackageItems[i].Selected = false;
            if (i < itemList.Count)
            {
                m_heroListItemPackageItems[i].ItemData = itemList[i];
            }
            else
            {
                m_heroListItemPackageItems[i].ItemData = null;
            }
        }
    }

    /// <summary>
    /// Keeps a single selection among the hero's item slots: only the tapped slot is selected and
    /// reported to HeroItemPackageItemTappedEvent.
    /// </summary>
    void HeroListItemPackageItemsEvent(GameObject _item)
    {
        foreach (PackageItemSlot packageItem in m_heroListItemPackageItems)
        {
            if (packageItem.gameObject == _item)
            {
                packageItem.Selected = true;
                HeroItemPackageItemTappedEvent(packageItem);
            }
            else
            {
                packageItem.Selected = false;
            }
        }
    }
    protected void RefreshHeroesList()
    {
        HeroList.ClearList();

        // The sort below reorders the shared entry.Heroes list in place. Ties on MaxCombat fall to
        // Combat, then to lower LogicID first.
        PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

        // 排序, 战力从大到小 
        entry.Heroes.Sort((Hero a, Hero b) => {
            if (b.MaxCombat == a.MaxCombat)
            {
                if (b.Combat == a.Combat)
                {
                    return a.Attrs.BaseAttr.LogicID - b.Attrs.BaseAttr.LogicID;
                }
                else
                {
                    return b.Combat - a.Combat;
                }
            }
            else
            {
                return b.MaxCombat - a.MaxCombat;
            }
        });
        
        foreach (Hero h in entry.Heroes)
        {  
            HeroListItem item = (HeroListItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroListItemPrefab);
            item.EnableSelectedScale = true;
            item.HeroData = h;

            HeroList.AddItem(item);
        }
        
        HeroList.ArrageItems();
    }

    protected abstract void HeroItemTappedEvent(HeroListItem _item);

    protected virtual void HeroItemPackageItemTappedEvent(PackageItemSlot _item)
    {
    }

    public override void Close()
    {
        base.Close();

        sm_GUIHeroList.Remove(this);
    }

    /// <summary>
    /// With a hero id, each open window refreshes only that hero's list item; if it is the selected
    /// one, the window also reloads its item slots and re-fires HeroItemTappedEvent. A null or
    /// empty id instead clears fight picks and rebuilds the whole list in every window.
    /// </summary>
    public static void RefreshHeroAttr(string _heroId)
    {
        foreach (GUIHero guiHero in sm_GUIHeroList)
        {
            if (!string.IsNullOrEmpty(_heroId))
            {
                for (int i = 0; i < guiHero.HeroList.Count; ++i)
                {
                    HeroListItem h = (HeroListItem)guiHero.HeroList.GetItem(i);
                    if (h.HeroData.Id.Equals(_heroId))
                    {
                        h.RefreshData();
                        if (guiHero.SelectedHeroItem == h)
                        {
                            guiHero.RefreshHeroItems(h.HeroData);
                            guiHero.HeroItemTappedEvent(h);
                        }
                        break;
                    }
                }
            }
            else
            {
                guiHero.ClearFightHeroes();
                guiHero.RefreshHeroesList();
            }
        }
    }
}
