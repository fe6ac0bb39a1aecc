/*
 * Holds three fight-screen components. EffectManager keeps prefab and slider references and takes
 * a deferred battlefield snapshot: TakeFightCameraSnapshot only sets a flag and an index, and a
 * later LateUpdate consumes them, renders Camera.main into a half-screen texture, possibly from a
 * re-aimed viewpoint, writes a PNG under persistentDataPath and restores the camera. CastleName
 * fills its labels according to the entity's runtime type and keeps itself over that entity on
 * screen. CenterTextPrompt instances share one static list so that new prompts push earlier ones
 * upward, and each fades out after its delay.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System;

public class EffectManager : MonoBehaviour
{
    public UISlider GameChaBloodHeader;
    public UISlider CastleBloodHeader;
    public UISlider HeroBloodHeader;
    public GameObject MoveIndicatorEffect;
    public GameObject MiniMapHeroBox;
    public GameObject MiniMapEnemyBox;
    public GameObject CureEffectPrefab;
    public NotifyPoint NotifyPointPrefab;
    public UILabel LabelHeaderPrefab;
    public UIListItem EnemyHeaderPrefab;
    public GuardCastleHeader GuardCastleHeaderPrefab;
    public GameObject GoldCoinPrefab;
    public PackageItemSlot HeroItemSlotPrefab;
    public FightHeroItem FightHeroItemPrefab;
    public HeroListItem HeroListItemPrefab;
    public GameObject CopyDropItemPrefab;
    public GameObject NameHeader;
    public GameObject HitNumberPrefab;
    public MedalPoint MedalPointIPrefab;
    public CastleName CastleNamePrefab;
    public GameObject DoubleDroppingSignPrefab;
    public GameObject CampaignExSignPrefab;

    //截图
    private bool m_takeCameraSnapshot = false;
    private int m_takeCameraSnapshotIdx = 0;
    private Texture2D m_screenShot;
    private RenderTexture m_renderTexture;
    /// <summary>
    /// The size is fixed when the component is created, and integer division truncates, so a
    /// 1281-pixel-wide screen gives 640.
    /// </summary>
    private int m_snapshotWidth = Screen.width / 2;
    private int m_snapshotHeight = Screen.height / 2;

    public void Awake()
    {
        // The guard creates the texture pair once, and LateUpdate's choice of capture method
        // depends on m_screenShot being set here.
        if (m_screenShot == null)
        {
            m_screenShot = new Texture2D(m_snapshotWidth, m_snapshotHeight, TextureFormat.RGB24, false);
            m_renderTexture = new RenderTexture(m_snapshotWidth, m_snapshotHeight, 16, RenderTextureFormat.ARGB32);
        }
    }

    public void LateUpdate()
    {
        // The request survives across frames. It is dropped if the fight scene is gone, but kept
        // while paused, so the capture happens once play resumes.
        if (m_takeCameraSnapshot)
        {
            if (!AbsScene.IsInFightScene())
            {
                m_takeCameraSnapshot = false;
                return;
            }
            if (CopyScene.IsPauseState())
            {
                //暂停不截屏
                return;
            }
            // The flag is cleared before capturing, so one request writes exactly one file.
            m_takeCameraSnapshot = false;
            // SnapshotSimple captures the plain screen and is used only when no readback texture
            // exists.
            if (m_screenShot != null)
            {
                SnapshotFree(ScreenShotName());
            }
            else
            {
                SnapshotSimple(ScreenShotName());
            }
        }
    }

    void SnapshotSimple(string _file)
    {
        Application.CaptureScreenshot(_file);
        Debug.Log(string.Format("Took SnapshotSimple to: {0}", _file));
    }

    void SnapshotFree(string _file)
    {
        Camera cam = Camera.main;
        //store camera pos/rot
        Vector3 camPos = cam.transform.position;
        Vector3 camRot = cam.transform.eulerAngles;
        ChangeCameraPosRot(cam);
        // Order matters: the camera renders into the render texture, which must then be the active
        // target for ReadPixels to copy it. Resetting both to null lets the camera draw to the
        // screen again.
        cam.targetTexture = m_renderTexture;
        cam.Render();
        RenderTexture.active = m_renderTexture;
        m_screenShot.ReadPixels(new Rect(0, 0, m_snapshotWidth, m_snapshotHeight), 0, 0);
        cam.targetTexture = null;
        RenderTexture.active = null;
        File.WriteAllBytes(_file, m_screenShot.EncodeToPNG());
        Debug.Log(string.Format("Took SnapshotFree to: {0}", _file));
        //restore camera
        cam.transform.position = camPos;
        cam.transform.eulerAngles = camRot;
    }

    /// <summary>
    /// 调整相机，角度调整
    /// </summary>
    /// <param name="_camera"></param>
    void ChangeCameraPosRot(Camera _camera)
    {
        FightScene scene = AbsScene.GetInstance<FightScene>();
        if (scene != null)
        {
            // Range with int bounds excludes the maximum, so 0, 1 and 2 are equally likely: keep
            // the angle, aim at a hero, or aim at an enemy.
            int randomType = UnityEngine.Random.Range(0, 3);
            if (randomType == 0)
            {
                //角度不调整
                return;
            }
            IList charList;
            if (randomType == 1)
            {
                charList = scene.GetHeroList();
            }
            else
            {
                charList = scene.GetEnemyList();
            }

            int checkIdx = 0;
            // At most ten random picks are tried (checkIdx 0 through 9). Dead characters are
            // skipped, and if every pick is dead or the list is empty the camera stays where it
            // was.
            while (checkIdx++ < 10 && charList.Count > 0)
            {
                int charIdx = UnityEngine.Random.Range(0, charList.Count);
                GameCha target = (GameCha)charList[charIdx];
                if (target.State != GameEntity.ChaState.Die)
                {
                    // The camera sits collider height plus 3 units above the target and 2 units
                    // behind it, looks along the target's facing, then tilts 45 degrees about the
                    // target's right axis while staying at that point.
                    _camera.transform.position = target.transform.position + Vector3.up * (target.GetColliderHeight() + 3.0f) - target.transform.forward * 2;
                    _camera.transform.forward = target.transform.forward;
                    _camera.transform.RotateAround(_camera.transform.position, target.transform.right, 45.0f);
                    break;
                }
            }
        }
    }

    string ScreenShotName()
    {
        // This fallback name is used when there is no enter-copy data.
        string file = "defualt.png";
        proto.GS2C_EnterCopy data = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
        if (data != null)
        {
            // For example, CopyID 5 with index 2 gives "snap_5_2.png".
            file = "snap_" + data.CopyID + "_" + m_takeCameraSnapshotIdx + ".png";
        }
        var path = Application.persistentDataPath;
        // A separator is added only if persistentDataPath does not already end with one.
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            return Application.persistentDataPath + Path.DirectorySeparatorChar + file;
        }
        else
        {
            return Application.persistentDataPath + file;
        }
    }

    /// <summary>
    /// 战场截图
    /// </summary>
    public void TakeFightCameraSnapshot(int _idx)
    {
        // Once copy 8 is reported completed, requests are ignored and no flag is set.
        if (Singleton<GameDataManager>.Instance.IsCopyCompleted(8))
        {
            return;
        }
        if (AbsScene.IsInFightScene())
        {
            m_takeCameraSnapshot = true;
            m_takeCameraSnapshotIdx = _idx;
        }
    }
}


/// <summary>
/// 战斗中要塞名字
/// </summary>
public class CastleName : MonoBehaviour
{
    public UILabel NameText;
    public UILabel FunctionText;

    /// <summary>
    /// This table is indexed directly by CastleCopyID, so ids 0 to 8 get a function text and larger
    /// ids get an empty one.
    /// </summary>
    private static int[] CastleNameArray = new int[]
    {
        153,
        154,
        155,
        156,
        157,
        158,
        159,
        160,
        161,
    };
    private GameEntity m_castleAttr;
    public GameEntity Castle
    {
        set
        {
            m_castleAttr = value;
            // An entity of any other type leaves both labels unchanged, and null leaves them
            // unchanged too.
            if (m_castleAttr != null)
            {
                if (m_castleAttr is CastleAttr)
                {
                    CastleAttr attr = m_castleAttr as CastleAttr;
                    CopyConfig config = ConfigBase.GetConfig<CopyConfig>(attr.CastleCopyID);
                    NameText.text = LocalText.GetString(config.note.title);
                    if (attr.CastleCopyID < CastleNameArray.Length)
                    {
                        FunctionText.text = LocalText.GetString(CastleNameArray[attr.CastleCopyID]);
                    }
                    else
                    {
                        FunctionText.text = string.Empty;
                    }
                    // Called at once so the label is placed over the castle before the next frame.
                    // Only the CastleAttr branch does this.
                    LateUpdate();
                }
                else if (m_castleAttr is UnionFightAttr)
                {
                    NameText.text = LocalText.GetString(238);
                    FunctionText.text = LocalText.GetString(239);
                }
                else if (m_castleAttr is DuelFieldAttr)
                {
                    NameText.text = LocalText.GetString(6404);
                    FunctionText.text = LocalText.GetString(6403);
                }
            }
        }
        get
        {
            return m_castleAttr;
        }
    }
    public void LateUpdate()
    {
        if (Castle != null)
        {
            // This runs every frame, so the label follows the entity's world position converted to
            // GUI coordinates.
            transform.localPosition = GUIManager.WorldToGUIPoint(Castle.transform.position, null) ;
        }
    }
}

/// <summary>
/// 战斗中提示
/// </summary>
public class CenterTextPrompt : MonoBehaviour
{
    public UISprite Background;
    public UILabel Text;
    private float m_delayTime;
    private float m_delayTimer = 0.0f;
    private const float m_disappearingTime = 1.0f;

    /// <summary>
    /// The list is shared by all instances and keeps the prompts that are still alive, in order of
    /// creation.
    /// </summary>
    private static List<CenterTextPrompt> sm_textList = new List<CenterTextPrompt>();

    private float m_endAlpha = 0.8f;
    void Start()
    {
        // Each existing prompt is raised by this prompt's background height plus 5, so the newest
        // stays in place and older ones stack above it.
        foreach (CenterTextPrompt value in sm_textList)
        {
            Vector3 pos = value.transform.localPosition;
            pos.y += Background.transform.localScale.y + 5.0f;
            value.transform.localPosition = pos;
        }
        // The fade runs from this starting alpha down to zero.
        m_endAlpha = Background.alpha;
        sm_textList.Add(this);
    }

    public void SetText(string _text, UILabel.UIColorType _colorType, float _time)
    {
        Text.text = _text;
        Text.ColorType = _colorType;
        m_delayTime = _time;
        Vector2 size = Text.pixelSize;
        // The background is padded 20 units in width and 10 in height around the text's pixel
        // size.
        Background.transform.localScale = new Vector3(size.x + 20, size.y + 10, 1);
    }

    void OnDestroy()
    {
        sm_textList.Remove(this);
    }

    public void Update()
    {
        if ((m_delayTimer += Time.deltaTime) > m_delayTime)
        {
            // For example, with a delay of 2 s and a timer at 2.25 s, leftTime is 0.75 and both
            // alphas become 0.75 times m_endAlpha. The fade therefore lasts one second.
            float leftTime = 1.0f - (m_delayTimer - m_delayTime);

            if (leftTime < 0.0f)
            {
                Destroy(gameObject);
                // Destroy takes effect later, so the prompt is removed from the list now. The
                // second Remove in OnDestroy then finds nothing and has no effect.
                sm_textList.Remove(this);
            }
            else
            {
                leftTime = leftTime / m_disappearingTime;
                float inAlpha = Mathf.Lerp(0.0f, m_endAlpha, leftTime);
                Background.alpha = inAlpha;
                Text.alpha = inAlpha;
            }
        }
    }
}
