/*
 * Drives the next-wave indicator. SetVisible shows it with optional flashing, or when hiding
 * shrinks and fades it before deactivating. SetTextSlider fills its label and slider, and Update
 * turns the direction arrows toward enemy start regions and ticks the shared FlashLogic. The
 * widgets gathered in Awake serve both the flash and the fade.
 */
using UnityEngine;
using System.Collections;

public class NextWaveButton : MonoBehaviour
{
    //Directoin arrow array
    public Transform[] DirectionArrow = null;

    //time text
    public UILabel TimeLabel = null;

    //slider 
    public UISlider WaveSlider;

    //widgets
    private UIWidget[] m_widgets;

    //short copy state
    public bool ShortCopyState = false;

    //animation
    public bool IsAnimation
    {
        get
        {
            return m_animation;
        }
    }
    private bool m_animation = false;

    //flash logic
    private FlashLogic m_flashLogic = new FlashLogic(0.3f, 0.3f, 1f, 0, true);

  
    public void Awake()
    {
        // Only active child widgets found at Awake time are collected, so widgets added later are
        // neither flashed nor faded.
        m_widgets = this.GetComponentsInChildren<UIWidget>();

        //Init m_flash_logic
        
        m_flashLogic.AddFlashWidget(m_widgets);
    }

    
    //Set button visible
    public void SetVisible(bool _visible, bool _enableFlash = false)
    {
        // With ShortCopyState set, every call hides the button at once, whatever _visible is, with
        // no fade.
        if (ShortCopyState)
        {
            this.gameObject.SetActive(false);
            return;
        }

        if (_visible)
        {
            this.gameObject.SetActive(true);

            m_flashLogic.EnableFlash = _enableFlash;
        }
        else
        {
            //State in animaition
            if (!m_animation)
            {
                // A hide requested while the fade runs is ignored, because only the completion
                // callback clears this flag.
                m_animation = true;

                float t_aniTime = 0.5f;
                float t_aniTimer = 0;

                m_flashLogic.EnableFlash = false;


                Hashtable hashtable = iTween.Hash("scale", new Vector3(0.3f, 0.3f, 0.3f), "time", t_aniTime, "easeType", iTween.EaseType.easeOutSine);

                iTween.ScaleTo(this.gameObject, hashtable, new iTween.EventDelegate(()=>
                {
                    // Fade progress is elapsed time over 0.5 s, e.g. after 0.2 s t_value is 0.4
                    // and each active widget's alpha becomes 0.6.
                    t_aniTimer += Time.deltaTime;

                    float t_value = t_aniTimer / t_aniTime;

                    float t_alfpaValue = 1 - t_value;

                    foreach (UIWidget widget in m_widgets)
                    {
                        if (widget.gameObject.activeSelf)
                            widget.alpha = t_alfpaValue;
                    }

                }), new iTween.EventDelegate(()=>
                {
                    // Alpha and scale are restored before deactivating, so the next
                    // SetVisible(true) shows the button at full size and opacity.
                    foreach (UIWidget widget in m_widgets)
                    {
                        if (widget.gameObject.activeSelf)
                            widget.alpha = 1;
                    }

                    this.gameObject.transform.localScale = Vector3.one;

                    this.gameObject.SetActive(false);

                    m_animation = false;
                }));

            }

        }

    }

    //Set label and slider value
    public void SetTextSlider(string _text, float _silderValue)
    {
        TimeLabel.text = _text;
        WaveSlider.sliderValue = _silderValue;

    }

  
    public void Update()
    {
        //item direction
        Vector3 cameraFocus;
        FightScene currentScene = AbsScene.GetInstance<FightScene>();

        // Arrows update only when a FightScene exists and a camera focus is available; otherwise
        // they keep their last rotation.
        if (currentScene != null && AbsScene.TestCameraFocus(out cameraFocus))
        {
            int count = currentScene.EnemyStartRegions.Length;
            for (int i = 0; i < DirectionArrow.Length; i++)
            {
                if (i < count)
                {
                    Vector3 targetFocus = currentScene.EnemyStartRegions[i].transform.position - cameraFocus;
                    targetFocus.Normalize();
                    // The z rotation is 90 minus the direction's yaw: a region straight along +z
                    // (yaw 0) gives 90, one along +x (yaw 90) gives 0.
                    Vector3 itemEular = new Vector3(0, 0, 90.0f - Quaternion.LookRotation(targetFocus).eulerAngles.y);
                    DirectionArrow[i].eulerAngles = itemEular;
     
                }
                else
                {
                    // Arrows beyond the number of enemy start regions are hidden.
                    if (DirectionArrow[i].gameObject.activeSelf)
                        DirectionArrow[i].gameObject.SetActive(false);
                }
            }

         
        }


        //flash
        m_flashLogic.Update();
    }
}
