/*
 * Holds an NPC's configuration: integer Name and Desc values, an NPC type and a free Param string,
 * with no extra post-processing.
 */
using System;
using UnityEngine;
using proto;

public class NPCConfig : ConfigBase
{
	[ConfigAttribute(0)]
	public int Name;
	[ConfigAttribute(0)]
	public int Desc;
	[ConfigAttribute(default(NPCType))]
	public NPCType Type;
	[ConfigAttribute]
	public string Param;

	protected override void PostprocessData()
	{
		base.PostprocessData();
	}
}
