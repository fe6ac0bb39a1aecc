using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

public class GameDataManager : Singleton<GameDataManager> {
    List<object> m_serverDataList = new List<object>();
    List<object> m_clientDataList = new List<object>();

    public string GameAD { get; set; }

    private int DiffTypeSort(ItemConfig a, ItemConfig b) {
        if (a.Type == proto.ItemTypeEnum.Weapon && b.Type == proto.ItemTypeEnum.Embed
            && a.Color >= proto.ItemColorEnum.Orange) {
            return -1;
        } else if (b.Type == proto.ItemTypeEnum.Weapon && a.Type == proto.ItemTypeEnum.Embed
            && b.Color >= proto.ItemColorEnum.Orange) {
            return 1;
        }

        return b.Type - a.Type;
    }

    public void SortPackageList() {
        pdata.PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        player.PackageList.Sort((pdata.ItemAttr x, pdata.ItemAttr y) => {
            if (x.LogicID < 1100 && y.LogicID >= 1100) {
                return -1;
            } else if (y.LogicID < 1100 && x.LogicID >= 1100) {
                return 1;
            }

            ItemConfig xi = ConfigBase.GetConfig<ItemConfig>(x.LogicID);
            ItemConfig yi = ConfigBase.GetConfig<ItemConfig>(y.LogicID);

            if (xi.Type != yi.Type) {
                return DiffTypeSort(xi, yi);
            }

            if (xi.Color != yi.Color) {
                return (int)yi.Color - (int)xi.Color;
            }

            if (x.Level == y.Level) {
                if (x.SkillList.Count != y.SkillList.Count) {
                    return y.SkillList.Count - x.SkillList.Count;
                }

                if (x.HaveExp != y.HaveExp) {
                    return y.HaveExp - x.HaveExp;
                }

                return y.LogicID - x.LogicID;
            }


            return y.Level - x.Level;
        });
    }

    public pdata.CopyCompleteAttr GetCopyCompleteAttr(int _copyId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();

        if (player == null) {
            return null;
        }

        foreach (pdata.CopyCompleteAttr ci in player.CopyList) {
            if (ci.Id == _copyId) {
                return ci;
            }
        }

        return null;
    }

    public bool IsCopyCompleted(int _copyId) {
        pdata.CopyCompleteAttr ca = GetCopyCompleteAttr(_copyId);

        return ca != null && ca.CompleteStyle == proto.CopyComplete.result_success;
    }

    public int GetUnionCopyCanStart() {
        int count = 0;

        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.UnionCopyData ucd in player.UnionCopy) {
            if (UnionCopyCanStart(ucd)) {
                ++count;
            }
        }

        return count;
    }

    public static bool UnionCopyCanStart(pdata.UnionCopyData _ucd) {
        bool rb = _ucd.FinishTime <= 0;

        if (rb) {
            CopyConfig cc = ConfigBase.GetConfig<CopyConfig>(_ucd.CopyId);
            rb = _ucd.FightHeroes.Count >= cc.heroes.max;
        }

        return rb;
    }

    public string GetUnionMemberTitle(string _pid) {
        proto.GS2C_UnionInfo ui = GetServerData<proto.GS2C_UnionInfo>();
        if (ui != null) {
            string tc = null;
            if (ui.UnionData.CreatorPid.Equals(_pid)) {
                tc = LocalText.GetString(6073);
            } else if (ui.UnionData.ViceCreator.Equals(_pid)) {
                tc = LocalText.GetString(6074);
            } else if (ui.UnionData.Elders.Contains(_pid)) {
                tc = LocalText.GetString(6075);
            }
            return tc;
        }

        pdata.UnionListData la = GetClientData<pdata.UnionListData>();
        string t2 = null;
        if (la.CreatorPid.Equals(_pid)) {
            t2 = LocalText.GetString(6073);
        } else if (la.ViceCreator.Equals(_pid)) {
            t2 = LocalText.GetString(6074);
        } else if (la.Elders.Contains(_pid)) {
            t2 = LocalText.GetString(6075);
        }
        return t2;
    }

    public proto.CopyType GetCopyType(int _copyId) {
        if (_copyId >= 1000 && _copyId < 2000) {
            return proto.CopyType.copy_karma;
        } else if (_copyId >= 2000 && _copyId < 3000) {
            return proto.CopyType.copy_union;
        }

        return (proto.CopyType)(_copyId / 100);
    }

    public string GetCopyTypeString(int _copyId) {
        switch (GetCopyType(_copyId)) {
            case proto.CopyType.copy_plot:
                return LocalText.GetString(211);
            case proto.CopyType.copy_daily:
                return LocalText.GetString(212);
            case proto.CopyType.copy_verify:
                return LocalText.GetString(213);
            case proto.CopyType.copy_union:
                return LocalText.GetString(257);
        }

        return LocalText.GetString(219);
    }

    public int GetCopyListIndex(int _copyId) {
        int IdMod = _copyId % 100;
        int IdDiv = _copyId >= 1000 ? 3 : _copyId / 100;
        int li = IdDiv * 9 + IdMod;

        return li;
    }

    public proto.CopyType GetFinishAllCopiesType() {
        int ct = -1;

        Dictionary<int, ConfigBase> copyList = ConfigBase.GetConfigList<CopyConfig>();
        foreach (CopyConfig gb in copyList.Values) {
            if (gb.post == -1 && gb.pre != -1 && IsCopyCompleted(gb._id)) {
                int gt = (int)GetCopyType(gb._id);
                if (gt > ct) {
                    ct = gt;
                }
            }
        }

        return (proto.CopyType)ct;
    }

    public bool IsFinalCopy(int _copyId) {
        CopyConfig cc = ConfigBase.GetConfig<CopyConfig>(_copyId);
        if (cc != null && cc.pre != -1 && cc.post == -1) {
            return true;
        }
        return false;
    }

    public pdata.CopyFightData GetCopyFightNum(int _copyId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.CopyFightData cd in player.CopyFightNum) {
            if (cd.CopyId == _copyId) {
                return cd;
            }
        }

        return null;
    }

    public pdata.ItemAttr GetPackageItem(string _id) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.ItemAttr ia in player.PackageList) {
            if (ia.Id.Equals(_id)) {
                return ia;
            }
        }

        return null;
    }

    public pdata.ItemAttr GetPackageItem(int _logicId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.ItemAttr ia in player.PackageList) {
            if (ia.LogicID == _logicId) {
                return ia;
            }
        }

        return null;
    }

    public pdata.BuyItemsData GetBuyItemsData(int _NPCId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.BuyItemsData bid in player.BuyItems) {
            if (bid.NPCId == _NPCId) {
                return bid;
            }
        }

        return null;
    }

    public int GetPackageItemNum(int _itemLogicId) {
        int num = 0;

        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.ItemAttr item in player.PackageList) {
            if (item.LogicID == _itemLogicId) {
                num += item.OverlayNum;
            }
        }

        return num;
    }

    // NOTICE! _list is NOT cleared before adding!!!!
    public void LoadPackageItem(int _itemLogicId, List<pdata.ItemAttr> _list) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.ItemAttr item in player.PackageList) {
            if (item.LogicID == _itemLogicId) {
                _list.Add(item);
            }
        }
    }

    public bool HasDailyRecvItem() {
        int cTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.DailyRecv dr in player.DailyList) {
            if (!dr.Repeat && dr.RecvTime > 0 && dr.RecvTime <= cTime) {
                return true;
            }
        }

        return false;
    }

    public pdata.Hero GetHero(string _heroId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.Hero h in player.Heroes) {
            if (_heroId.Equals(h.Id)) {
                return h;
            }
        }

        return null;
    }

    public pdata.Hero GetHero(int _heroLogicId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.Hero h in player.Heroes) {
            if (_heroLogicId == h.Attrs.BaseAttr.LogicID) {
                return h;
            }
        }

        return null;
    }

    // Returns -1 if not on guard.
    public int GetHeroGuardCopyId(string _heroId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.CopyCompleteAttr ca in player.CopyList) {
            foreach (string hid in ca.GuardHeroes) {
                if (hid.Equals(_heroId)) {
                    return ca.Id;
                }
            }
        }

        return -1;
    }

    public bool HasThisHero(int _logicId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.Hero h in player.Heroes) {
            if (_logicId == h.Attrs.BaseAttr.LogicID) {
                return true;
            }
        }

        return false;
    }

    public bool HasGuardThisCopy(int _copyId) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.CopyCompleteAttr ca in player.CopyList) {
            if (ca.Id == _copyId) {
                return ca.GuardHeroes.Count > 0;
            }
        }

        return false;
    }

    public int GetCopySRankCount() {
        int score_s_count = 0;

        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
        foreach (pdata.CopyCompleteAttr ca in player.CopyList) {
            if (ca.Score >= 16800) {
                ++score_s_count;
            }
        }

        return score_s_count;
    }

    public bool TestHasEnoughGold(int _needGold) {
        pdata.PlayerEntry player = GetClientData<pdata.PlayerEntry>();
#if DEBUG
        if (player.Gold < _needGold) {
            Debug.LogWarning("Want to buy " + _needGold + " with gold but your data has only " + player.Gold);
        }
#endif
        if (player.Gold < _needGold) {
            PopupPayAskDlg(_needGold);
            return false;
        }

        return true;
    }

    public void PopupPayAskDlg(int _needGold) {
        GUIDialog.PopupYesNoDialog(LocalText.GetString(163, _needGold),
            () => {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDaily>(null);
            }, null);
    }

    //////////////////////////////////////////////////////////////////////////////////////////------ Below is data process
    // Single influence
    public T GetServerData<T>() {
        Type t = typeof(T);
        foreach (object obj in m_serverDataList) {
            if (obj.GetType() == t) {
                return (T)obj;
            }
        }
        return default(T);
    }

    public void SetServerData(object obj) {
        if (obj == null) {
            return;
        }

        for (int i = 0; i < m_serverDataList.Count; ++i) {
            if (m_serverDataList[i].GetType() == obj.GetType()) {
                m_serverDataList[i] = obj;
                return;
            }
        }

        m_serverDataList.Add(obj);
    }

    public void RemoveServerData<T>() {
        Type t = typeof(T);
        foreach (object obj in m_serverDataList) {
            if (obj.GetType() == t) {
                m_serverDataList.Remove(obj);
                break;
            }
        }
    }

    public T GetClientData<T>() {
        Type t = typeof(T);
        foreach (object obj in m_clientDataList) {
            if (obj.GetType() == t) {
                return (T)obj;
            }
        }
        return default(T);
    }

    public T SetClientData<T>(object _protoObj) {
        if (_protoObj == null) {
            return default(T);
        }

        T t2 = (T)ConvertServerToClient(_protoObj, typeof(T));

        for (int i = 0; i < m_clientDataList.Count; ++i) {
            if (m_clientDataList[i].GetType().Name == _protoObj.GetType().Name) {
                m_clientDataList[i] = t2;
                return t2;
            }
        }

        m_clientDataList.Add(t2);
        return t2;
    }

    public void WriteProtoDataToFile<T>(T _protoObj, PacketOpcode _opcode, string _suffix = "", string _fileType = ".protod") {
        Type t = _protoObj.GetType();

        MemoryStream inputms = new MemoryStream();
        ProtoStreamConvert.Serialize((int)_opcode, inputms, _protoObj);

        string fileName = Application.persistentDataPath + "/" + t.Name + _suffix + _fileType;

        using (Stream fs = File.Create(fileName)) {
            byte[] br = inputms.ToArray();
            fs.Write(br, 0, br.Length);
        }
    }


    public static void DeleteAllProtoData() {
        Debug.LogError("Delete All Proto Data Files!");

        string[] fileNames = Directory.GetFiles(Application.persistentDataPath, "*.protod");
        foreach (string fileName in fileNames) {
            if (File.Exists(fileName)) {
                File.Delete(fileName);
            }
        }
    }

    public List<T> ReadProtoDataFromFile<T>(out string _suffix) {
        _suffix = string.Empty;
        string[] fileNames = Directory.GetFiles(Application.persistentDataPath, "*.protod");
        Type t = typeof(T);
        List<T> l = new List<T>();
        foreach (string fileName in fileNames) {
            int pi = fileName.LastIndexOf("/");
            int pi1 = fileName.LastIndexOf("\\");
            pi = Mathf.Max(pi, pi1);

            if (pi != -1) {
                string rafn = fileName.Substring(pi + 1);
                if (rafn.StartsWith(t.Name)) {
                    int spi = rafn.IndexOf('.');
                    if (spi != -1 && spi > t.Name.Length) {
                        _suffix = rafn.Substring(t.Name.Length, spi - t.Name.Length);
                    }

                    T t2 = (T)PacketManager.ProtoMergeFromBytes(t, Utils.ReadFileToBytes(fileName));

                    if (t2 != null) {
                        l.Add(t2);
                    } else {
                        // data error need delete
                        if (File.Exists(fileName)) {
                            File.Delete(fileName);
                        }
                    }
                }
            }
        }

        return l;
    }

    public void DeleteProtoDataFile<T>(string _suffix = "") {
        if (string.IsNullOrEmpty(_suffix)) {
            string[] fileNames = Directory.GetFiles(Application.persistentDataPath, typeof(T).Name + "*.protod");
            foreach (string fileName in fileNames) {
                if (File.Exists(fileName)) {
                    File.Delete(fileName);
                }
            }
        } else {
            string rfn = Application.persistentDataPath + "/" + typeof(T).Name + _suffix + ".protod";
            if (File.Exists(rfn)) {
                File.Delete(rfn);
            }
        }
    }

    // Process from netmsg to gamelogic, 2 levelup
    public static List<T> ConvertServerObjList<T>(IList _srcList, List<T> _dstList = null) {
        if (_dstList == null) {
            _dstList = new List<T>();
        } else {
            _dstList.Clear();
        }

        foreach (object ro in _srcList) {
            _dstList.Add(GameDataManager.ConvertServerToClient<T>(ro));
        }

        return _dstList;
    }

    public static T ConvertServerToClient<T>(object _serverProtoObj, object _origObj = null) {
        return (T)ConvertServerToClient(_serverProtoObj, typeof(T), _origObj);
    }

    private static object ConvertServerToClient(object _serverProtoObj, Type _clientType, object _origObj = null) {
        object rt = (_origObj == null) ? Activator.CreateInstance(_clientType) : _origObj;

        FieldInfo[] fi = _clientType.GetFields();
        foreach (FieldInfo f in fi) {
            try {
                // hero attr will have some change, so [level same but attr different will not]
                PropertyInfo spi = _serverProtoObj.GetType().GetProperty(f.Name);
                FieldInfo spf = null;
                if (spi == null) {
                    spf = _serverProtoObj.GetType().GetField(f.Name);
                }

                if (spi != null || spf != null) {
                    if (f.FieldType.IsClass && f.FieldType != typeof(string)) {
                        if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) {
                            Type dstType = f.FieldType.GetGenericArguments()[0];

                            IList dl = (IList)f.GetValue(rt);

                            object o2 = (spi != null) ? spi.GetValue(_serverProtoObj, null) : spf.GetValue(_serverProtoObj);

                            MethodInfo idxMi = o2.GetType().GetMethod("get_Item"); // list index
                            int count = (int)o2.GetType().GetProperty("Count").GetValue(o2, null);
                            for (int i = 0; i < count; ++i) {
                                object o3 = idxMi.Invoke(o2, new object[] { i });

                                Type srcType = o3.GetType();

                                if (srcType.IsClass && dstType != typeof(string)) {
                                    if (i < dl.Count) {
                                        GameDataManager.ConvertServerToClient(o3, dstType, dl[i]);
                                    } else {
                                        dl.Add(GameDataManager.ConvertServerToClient(o3, dstType));
                                    }
                                } else {
                                    if (i < dl.Count) {
                                        dl[i] = o3;
                                    } else {
                                        dl.Add(o3);
                                    }
                                }
                            }

                            while (dl.Count > count) {
                                dl.RemoveAt(dl.Count - 1);
                            }

                        } else {
                            object o2 = (spi != null) ? spi.GetValue(_serverProtoObj, null) : spf.GetValue(_serverProtoObj);
                            f.SetValue(rt, o2 == null ? null : GameDataManager.ConvertServerToClient(o2, f.FieldType));
                        }
                    } else {
                        f.SetValue(rt, (spi != null) ? spi.GetValue(_serverProtoObj, null) : spf.GetValue(_serverProtoObj));
                    }
                }
            } catch (Exception e) {
                Debug.LogError("ConvertServerToClient Field [" + f.Name + "] Error:" + e.Message + "\n" + e.StackTrace);
            }
        }

        return rt;
    }
}
