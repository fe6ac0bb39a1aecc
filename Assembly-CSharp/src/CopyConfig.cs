/*
 * Describes one copy entry read by ConfigBase.LoadItem. Its nested classes mirror the nested JSON
 * objects and arrays for waves, enemies, rewards, movies, notes and castle towers. After loading,
 * PostprocessData gathers the distinct item ids from the reward and wave item groups so
 * DropThisItem can answer membership checks. Reward getters add the first-clear bonus while
 * GameDataManager reports the copy as not completed, and static id-range checks classify copies.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class CopyConfig : ConfigBase
{
    public class FightHero
    {
        [ConfigAttribute(1)]
        public int min;
        [ConfigAttribute(1)]
        public int max;
    }

    public class Wave
    {
        [ConfigAttribute]
        public List<Enemies> enemies = new List<Enemies>();
        [ConfigAttribute]
        public List<ItemReward> items = new List<ItemReward>();
    }

    public class Enemies
    {
        [ConfigAttribute]
        public List<int> list = new List<int>();
        [ConfigAttribute]
        public List<ItemReward> items = new List<ItemReward>();
    }

    public class Reward
    {
        [ConfigAttribute(0)]
        public int gold = 0;
        [ConfigAttribute(0)]
        public int honor = 0;
        [ConfigAttribute(0)]
        public int exp = 0;
        [ConfigAttribute(0)]
        public int unionContribution = 0;

        /// <summary>
        /// The int constructor leaves ObjectDefaultValue null, so first stays null when its key is
        /// absent.
        /// </summary>
        [ConfigAttribute(0)]
        public FirstReward first = null;
        [ConfigAttribute(0)]
        public List<ItemReward> items= new List<ItemReward>();
    }

    public class FirstReward
    {
        [ConfigAttribute(0)]
        public int gold = 0;
        [ConfigAttribute(0)]
        public int honor = 0;
    }

    public class ItemReward
    {
        [ConfigAttribute]
        public List<ItemData> list = new List<ItemData>();       // one group item reward        
    }

    public class ItemData
    {
        [ConfigAttribute(0)]
        public int id = 0;
    }

    public class Movie
    {
        [ConfigAttribute("")]
        public string name;
        [ConfigAttribute(-1)]
        public int movieId;
        /// <summary>
        /// Kept as the raw JSON object.
        /// </summary>
        [ConfigAttribute]
        public Dictionary<string, object> param = null;
    }

    public class Note
    {
        [ConfigAttribute(0)]
        public int title = 0;
        [ConfigAttribute(0)]
        public int desc = 0;
        [ConfigAttribute(0)]
        public int finish = 0;
        [ConfigAttribute(0)]
        public List<WaveText> waveText = new List<WaveText>();
    }

    public class WaveText
    {
        [ConfigAttribute(0)]
        public int idx;
        [ConfigAttribute(0)]
        public int text;
    }

    public class Castle
    {
        [ConfigAttribute]
        public List<int> towers = new List<int>();
    }

    [ConfigAttribute]
    public List<Movie> movie = new List<Movie>();
    [ConfigAttribute]
    public List<Wave> waves = new List<Wave>();

    /// <summary>
    /// These three fields are -1 when their key is absent.
    /// </summary>
    [ConfigAttribute(-1)]
    public int pre;
    [ConfigAttribute(-1)]
    public int post;
    [ConfigAttribute(-1)]
    public int raidChestPre;
    /// <summary>
    /// Null when absent. Otherwise min and max each default to 1.
    /// </summary>
    [ConfigAttribute(1)]
    public FightHero heroes = null;
    [ConfigAttribute(0)]
    public int TiLi = 0;
    [ConfigAttribute(0)]
    public int GrabSearch = 0;
    [ConfigAttribute(0)]
    public int Combat = 0;
    /// <summary>
    /// -1 when the key is absent.
    /// </summary>
    [ConfigAttribute(-1)]
    public int music;
    [ConfigAttribute(0)]
    public int estimate = 0;
    // Hero level the copy suggests; the reward window shows lower levels in red.
    [ConfigAttribute(0)]
    public int lvSuggest = 0;
    [ConfigAttribute(null)]
    public Note note = null;
    [ConfigAttribute("")]
    public string loadLevel;

    [ConfigAttribute(null)]
    public Reward reward = null;
    [ConfigAttribute(null)]
    public Castle heroCastle = null;

    /// <summary>
    /// Distinct item ids from reward.items and from each wave's own items, in first-seen order.
    /// Enemies.items are not included.
    /// </summary>
    private List<int> m_dropList = new List<int>();

    public CopyConfig()
    {
    }

    protected override void PostprocessData()
    {
        base.PostprocessData();

        // Cleared first so the list reflects only this entry's data.
        m_dropList.Clear();

        if (null != reward)
        {
            foreach (ItemReward list in reward.items)
            {
                foreach (ItemData itemData in list.list)
                {
                    if (false == m_dropList.Contains(itemData.id))
                    {
                        m_dropList.Add(itemData.id);
                    }
                }
            }
        }

        foreach (Wave wave in waves)
        {
            foreach (ItemReward list in wave.items)
            {
                foreach (ItemData itemData in list.list)
                {
                    if (false == m_dropList.Contains(itemData.id))
                    {
                        m_dropList.Add(itemData.id);
                    }
                }
            }
        }
    }

    public bool DropThisItem(int _itemLogicId)
    {
        return m_dropList.Contains(_itemLogicId);
    }


    /// <summary>
    /// Needs note to be loaded; its title is a localized text id.
    /// </summary>
    public string GetFullName()
    {
        return Singleton<GameDataManager>.Instance.GetCopyTypeString(_id) + LocalText.GetString(note.title);
    }

    public bool IsShortCopy()
    {
        return IsShortCopy(_id);
    }

    public bool IsMagicCopy()
    {
        return IsMagicCopy(_id);
    }

    public static bool IsShortCopy(int _copyId)
    {
        return _copyId >= 1000;
    }

    public static bool IsMagicCopy(int _copyId)
    {
        // Every magic copy id is also a short copy id, since 2000 is above 1000.
        return _copyId >= 2000;
    }

    /// <summary>
    /// The page is the last two digits. Ids below 1000 take their type from the hundreds digit, and
    /// all ids from 1000 up share type 3. E.g. 205 gives 2 × 9 + 5 = 23, and 1003 gives 3 × 9 + 3 =
    /// 30.
    /// </summary>
    public int GetCopyCompleteIndex()
    {
        int pageIndex = _id % 100;
        int typeIndex = _id >= 1000 ? 3 : _id / 100;   // 0:典故 1:人物 2:绝技 3:奇物 一共4类        
        return typeIndex * 9 + pageIndex;       
    }

    /// <summary>
    /// The first-clear honor is added only while the copy is not completed, and only then is
    /// reward.first read.
    /// </summary>
    public int GetRewardHonor()
    {
        int honor = reward.honor;
        if (!Singleton<GameDataManager>.Instance.IsCopyCompleted(this._id))
        {
            honor += reward.first.honor;
        }
        return honor;
    }

    public int GetRewardGold()
    {
        int gold = reward.gold;
        if (!Singleton<GameDataManager>.Instance.IsCopyCompleted(this._id))
        {
            gold += reward.first.gold;
        }
        return gold;
    }

    /// <summary>
    /// Built and cached on the first call from reward.items only, as distinct ids sorted ascending.
    /// Later calls return the same list instance.
    /// </summary>
    public List<int> GetRewardItem()
    {
        if (null == m_tmpRewardList)
        {
            m_tmpRewardList = new List<int>();
            foreach (ItemReward list in reward.items)
            {
                foreach (ItemData itemData in list.list)
                {
                    if (!m_tmpRewardList.Contains(itemData.id))
                    {
                        m_tmpRewardList.Add(itemData.id);
                    }
                }
            }
            m_tmpRewardList.Sort();
        }
        return m_tmpRewardList;
    }

    /// <summary>
    /// Null until GetRewardItem first runs.
    /// </summary>
    List<int> m_tmpRewardList = null;
}
