/*
 * Base for NPC windows: moves the camera on Awake, and calls WindowClose after the base Close.
 */
using UnityEngine;

public class GUINPCForm : GUIWindowForm
{
	protected NPCWindowCameraMove m_npcCameraMove = new NPCWindowCameraMove();
	
	public GUINPCForm() : base()
	{
	}
	
	#region Orerride
	public override void Awake ()
	{		
		base.Awake ();

		m_npcCameraMove.CameraMove();
	}
	
	public override void Close ()
	{
		base.Close ();
		
		m_npcCameraMove.WindowClose();
	}
	#endregion
}
