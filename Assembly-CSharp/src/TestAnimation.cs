/*
 * Plays the Animation clip whose name matches AniName at start, and plays the newly chosen clip
 * whenever AniName changes.
 */
using UnityEngine;

public class TestAnimation : MonoBehaviour
{
	public enum AnimationName
	{
		idle1,
		idle2,
		die,
		skill1,
		skill2,
		move
	}

	public AnimationName AniName = AnimationName.idle1;
	private AnimationName m_aniName;
	private Animation m_ani = null;

	// Use this for initialization
	void Start () 
	{
		m_ani = GetComponent<Animation>();
		m_aniName = AniName;
		m_ani.Play(m_aniName.ToString());

	}
	
	// Update is called once per frame
	void Update () 
	{
		// m_aniName holds the last played value, so Play runs only on a change.
		if (AniName != m_aniName)
		{
			m_aniName = AniName;
			m_ani.Play(m_aniName.ToString());
		}
	}
}
