/*
 * Holds a scripted movie's configuration: whether heroes are prepared, the characters to set up
 * with id, create, position and facing strings, and an ordered list of named script steps with
 * parameter dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;

public class MovieConfig : ConfigBase
{
	public class InitChar
	{
		[ConfigAttribute(0)]
		public int id;
		[ConfigAttribute("")]
		public string create;
		[ConfigAttribute("")]
		public string pos;
		[ConfigAttribute("")]
		public string forward;
	}

	public class Script
	{
		[ConfigAttribute("")]
		public string name;
		[ConfigAttribute(null)]
		public Dictionary<string, object> param;
	}

	[ConfigAttribute(true)]
	public bool prepareHeroes;
	[ConfigAttribute(null)]
	public List<InitChar> init = new List<InitChar>();
	[ConfigAttribute(null)]
	public List<Script> script = new List<Script>();
}
