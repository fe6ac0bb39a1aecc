/*
 * Draws a row of path markers ending in an arrow between two castles, and optionally animates the
 * camera toward the target. InitCastleIndicator stores both castles' positions, using each
 * normalized position as that castle's up direction, then starts CreateCoroutine. When animated,
 * the coroutine disables touch and flashes the source castle. It then tweens the camera and pops
 * the markers in. Finally it highlights the target and re-enables touch. The done delegate is
 * called at most once. DestroyPathObject removes the markers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CastleIndicator : MonoBehaviour
{
	private const float AnimationTime = 2.4f;
	private const float StepNumber = 6f;
	
	private CastleAttr m_fromCastle;
	private CastleAttr m_toCastle;
	private List<GameObject> m_pathList = new List<GameObject>();
	private Vector3 m_from, m_to, m_fromUp, m_toUp;
	private bool m_animation;
	private Transform m_parent;
	private iTween.EventDelegate m_doneDelegate;

	public void InitCastleIndicator(CastleAttr _from, CastleAttr _to, bool _animation, Transform _parent, iTween.EventDelegate _dele, GameObject _path, GameObject _arrow)
	{
		m_fromCastle = _from;
		m_toCastle = _to;
		m_fromUp = _from.transform.position.normalized;
		m_toUp = _to.transform.position.normalized;
		m_from = _from.transform.position;
		m_to = _to.transform.position;
		m_animation = _animation;
        m_parent = _parent;
        m_doneDelegate = _dele;

		StartCoroutine(CreateCoroutine(_path, _arrow));
	}

	public void DestroyPathObject()
	{
		foreach(GameObject go in m_pathList)
		{
			GameObject.Destroy(go);
		}
		m_pathList.Clear();
	}

	private IEnumerator CreateCoroutine(GameObject _path, GameObject _arrow)
	{
		if(m_animation)
		{
			MainScene t_scene = AbsScene.GetInstance<MainScene>();

			t_scene.SetEnableFingerTouch(false);

			//保证刷新发生并且在新的城堡位置固定
			t_scene.MoveCameraFocus(m_fromCastle.transform.position);
			// Focusing on the target only to get the tween's end position, then focusing back,
			// leaves the camera starting at the source.
			Vector3 t_endPos = t_scene.MoveCameraFocus(m_toCastle.transform.position);
			t_scene.MoveCameraFocus(m_fromCastle.transform.position);

			//将开始城堡的Flag效果删除
			m_fromCastle.SetCompleteFlagVisible(false);

			//在开始城堡上创建成功的特效
			GameObject t_succ = (GameObject)Instantiate(Resources.Load("Speff/Castle_Highlight/Castle_Highlight"));
			t_succ.transform.parent = m_fromCastle.transform;
			t_succ.transform.localPosition = Vector3.zero;
			t_succ.transform.localEulerAngles = Vector3.zero;

			//等待1秒
			yield return new WaitForSeconds(1.0f);
			Destroy(t_succ);
			m_fromCastle.SetCompleteFlagVisible(true);

			//开始移动场景，并且全部过程视角均为待移动的下一个城堡
			Hashtable t_param = iTween.Hash("time", AnimationTime
				, "position", t_endPos
				, "easeType", iTween.EaseType.easeOutSine);

			// The tween runs on its own, so marker creation continues while the camera moves. On
			// completion, the final camera position is handed to the scene.
			iTween.MoveTo(Camera.main.gameObject, t_param, delegate()
			{
                t_scene.MoveCameraPos(Camera.main.transform.position);
			}, null);
		}

		//如果没有指定路径对象则等待动画完成后直接返回，目前发现城镇场景中不会指定此类型对象
		if(_path != null)
		{
			// The arc is a parabola with gravity -1/L and v0 = 0.5, so height s = 0.5t − t²/(2L).
			// This is zero at t = 0 and t = L and peaks at L/8 at t = L/2. With StepNumber 6, the
			// loop places five objects at t = L/6 to 5L/6; i = 1..4 use _path and i = 5 uses
			// _arrow. For L = 12, the first object sits at t = 2 with s ≈ 0.83.
			Vector3 t_dir = m_to - m_from;

			float t_length = t_dir.magnitude;
			t_dir.Normalize();

			//管理重力
			float t_gravity = -1.0f / t_length;

			//运动步数
			float t_step = t_length / StepNumber;
			float v0 = -t_gravity * t_length * 0.5f;

			for(int i = 1; i < StepNumber; ++i)
			{
				//剩余做运动时间
				float t = t_step * i;

				//运动位移公式
				float s = v0 * t + 0.5f * t_gravity * t * t;
				float v = v0 + t_gravity * t;

                //不同体型的上向量
                Vector3 t_up = Vector3.Lerp(m_fromUp, m_toUp, t / t_length);

				//运动位移
				Vector3 t_pos = m_from + t_dir * t;

                //是否为路径的点的对象
                bool t_pathOrArrow = i < StepNumber - 1;

                GameObject go = (GameObject)GameObject.Instantiate(t_pathOrArrow ? _path : _arrow);

				go.transform.parent = m_parent;
				go.transform.position = t_pos + t_up * s;
				// Adding the vertical speed v along up tilts markers upward before the peak and
				// downward after it.
				go.transform.rotation = Quaternion.LookRotation(t_dir + t_up * v, t_up);

				if(m_animation)
				{
					go.transform.localScale = Vector3.zero;
					iTween.ScaleTo(go, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easeType", iTween.EaseType.easeOutBounce), null, null);
	
					yield return new WaitForSeconds(0.4f);
				}

				// A marker is listed only after its scale wait, so DestroyPathObject misses any
				// marker still popping in.
				m_pathList.Add(go);
			}
		}
		else
		{
			// Without a path, waiting the tween's own 2.4 s keeps the highlight and the delegate
			// in step with the camera.
			yield return new WaitForSeconds(AnimationTime);
		}

        if (m_animation)
        {
            m_toCastle.CreateCastleHighLightEffect();

			MainScene t_scene = AbsScene.GetInstance<MainScene>();
			t_scene.SetEnableFingerTouch(true);
        }

		if (m_doneDelegate != null)
        {
			m_doneDelegate();
            // Cleared after the call, so a second pass cannot fire it again.
            m_doneDelegate = null;
        }
 	}
}
