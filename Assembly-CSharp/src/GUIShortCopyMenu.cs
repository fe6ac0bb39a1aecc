/*
 * Pauses the fight scene's copy between waves and shows a menu with the items picked up so far and
 * the drops that later waves hold. Show stores the give-up and continue delegates that BtnEvent
 * later calls, so Show must run before any button click. Continuing hides the menu and resumes the
 * scene; giving up only calls its delegate.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIShortCopyMenu : MonoBehaviour 
{
    public PackageItemSlot  PickedItemsPrefab;
    public UIScrollList     PickedItemsList;
    public UIScrollList     NextItemsList;
    public UILabel          PromptText;
    public UIButton         ContinueBtn;
    public UIButton         GiveupBtn;


    private iTween.EventDelegate m_continueBtnEvt;
    private iTween.EventDelegate m_giveupBtnEvt;

   

    public void Awake()
    {
        // Both buttons share BtnEvent, which tells them apart by comparing the clicked GameObject.
        UIEventListener.Get(ContinueBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(GiveupBtn.gameObject).onClick   = BtnEvent;
    }

    private void BtnEvent(GameObject _obj)
    {
        if (_obj == ContinueBtn.gameObject) 
        {
            // The continue delegate runs before the menu hides and the scene resumes.
            m_continueBtnEvt();
            gameObject.SetActive(false);
            FightScene fightScene = AbsScene.GetInstance<FightScene>();
            fightScene.ResumeCopyScene();
        }
        else if (_obj == GiveupBtn.gameObject) 
        {
            m_giveupBtnEvt();
        }

    }

    public void Show(int _currWave, int _maxWave, iTween.EventDelegate _giveupDele, iTween.EventDelegate _continueDele )
    {
        FightScene fightScene = AbsScene.GetInstance<FightScene>();
        fightScene.PauseCopyScene();
        gameObject.SetActive(true);
        transform.localPosition     = new Vector3(0, 0, -5);
        PromptText.text             = LocalText.GetString(3504, _currWave, _maxWave);

        
        GUICopyReviveMenu.LoadPickedItems(PickedItemsPrefab, PickedItemsList);
        for (int i = 0; i < PickedItemsList.Count; i++)
        {
            var item = PickedItemsList.GetItem(i) as PackageItemSlot;
            // Every picked slot gets its right icon turned on.
            item.RightIcon.gameObject.SetActive(true);
        }
        PickedItemsList.ArrageItems(false, false);

        //装备预览
        NextItemsList.ClearList(true);
        proto.GS2C_EnterCopy enterCopy = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
        // Waves from _currWave up to _maxWave - 1 are read from Attackers. For example, current 2
        // and max 5 previews waves 2, 3 and 4.
        for (int i = _currWave; i < _maxWave; ++i)
        {
            var enemyWave = enterCopy.Attackers[i];
            foreach (var enemyData in enemyWave.Enemies)
            {
                foreach (var enemyAttr in enemyData.List)
                {
                    foreach (var dropItem in enemyAttr.DropItemsId)
                    {
                        // Each drop id adds its own slot with count 1, so a repeated id gives
                        // separate slots.
                        var slot = GUICopyReviveMenu.AddItemToList(PickedItemsPrefab, NextItemsList, dropItem, 1);

                        // Only the current wave's drops show as real items. Later waves hide the
                        // icon, the colour and the stars, and show the "question" sprite on a
                        // white background.
                        if (i != _currWave)
                        {
                            slot.ItemIcon.gameObject.SetActive(false);
                            slot.RightIcon.gameObject.SetActive(true);

                            slot.RightIcon.spriteName = "question";
                            slot.BgSprite.color = Color.white;
                            slot.ItemColor.gameObject.SetActive(false);
                            foreach (var star in slot.ItemStar)
                                star.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        NextItemsList.ArrageItems(false, false);
        m_continueBtnEvt             = _continueDele;
        m_giveupBtnEvt               = _giveupDele;
    }

}
