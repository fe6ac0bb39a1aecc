/*
 * Configuration row that holds a single Shape string, defaulting to empty.
 */
using UnityEngine;
using proto;

#pragma warning disable 168
public class WizardConfig : ConfigBase
{
	[ConfigAttribute("")]
	public string Shape;
}
