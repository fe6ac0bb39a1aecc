/*
 * Scrolls queued system broadcast messages right to left across a background sprite, one at a
 * time. AddBroadcast queues the converted server text and starts it at once if nothing is
 * scrolling. Update moves the label left each frame and calls NextText when it passes its end
 * point. NextText then loads the next message, or hides the banner when the queue is empty. While
 * the banner is hidden, the queue is kept, so scrolling resumes later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SystemBroadcast : MonoBehaviour {

    /// <summary>
    /// Local units per second, scaled by Time.deltaTime.
    /// </summary>
    private const float TextMoveSpeed = 80;

    public UISprite BG;
    public UILabel Text;

    /// <summary>
    /// The label's current x position: it starts at the background's half-width and falls to
    /// m_moveLength.
    /// </summary>
    float m_moveTimer;
    float m_moveLength;
    float m_BGHalfWidth;
    Queue<string> m_textList = new Queue<string>();

    public void Awake()
    {
        m_BGHalfWidth = BG.transform.localScale.x / 2;
    }

    public string AddBroadcast( proto.GS2C_SystemBroadcast _cast )
    {
        string type_text = LocalText.GetServerString(GameDataManager.ConvertServerToClient<pdata.LocalText>(_cast.Text, null));
        m_textList.Enqueue(type_text);

        // A timer at or past its end means nothing is scrolling. Both values start at zero, so the
        // first broadcast starts immediately.
        if (m_moveTimer <= m_moveLength)
        {
            NextText();
        }

        return type_text;
    }

    private void Update()
    {
        GUIMain main = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();

        bool bShow = true;
        if (AbsScene.IsCopyScene() || main==null || !main.IsVisible) // 普通战斗时会被隐藏，文本队列数也不会被清空，这样战斗结束时广播还能继续。
        {
            bShow = false;
        }

        if (bShow)
        {
            if (BG.gameObject.activeSelf)
            {
                m_moveTimer -= Time.deltaTime * TextMoveSpeed;
                if (m_moveTimer < m_moveLength)
                {
                    NextText();
                }
                else
                {
                    Text.transform.localPosition = new Vector3(m_moveTimer, 0, 0);
                }
            }
            else
            {
                // Restores a message that was mid-scroll when the banner was hidden.
                if (m_moveTimer > m_moveLength)
                {
                    BG.gameObject.SetActive(true);
                    Text.gameObject.SetActive(true);
                }
                else
                {
                    NextText();
                }
            }
        }
        else// 不显示的话强行清除UI
        {
            if (BG.gameObject.activeSelf)
            {
                BG.gameObject.SetActive(false);
                Text.gameObject.SetActive(false);
            }
        }
    }

    void NextText()
    {
        if (m_textList.Count > 0)
        {
            BG.gameObject.SetActive(true);
            Text.gameObject.SetActive(true);
            Text.text = m_textList.Dequeue();

            // Example: a 200-wide label on a 300-wide background runs from x=150 to x=-350, which
            // is 500 units, about 6.25 seconds.
            m_moveLength = -Text.pixelSize.x;
            m_moveLength -=  m_BGHalfWidth;
            m_moveTimer = m_BGHalfWidth;
            Text.transform.localPosition = new Vector3(m_moveTimer, 0, 0);

        }
        else
        {
            if (BG.gameObject.activeSelf)
            {
                BG.gameObject.SetActive(false);
                Text.gameObject.SetActive(false);
            }
        }
    }
}
