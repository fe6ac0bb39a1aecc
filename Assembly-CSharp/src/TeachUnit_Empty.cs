/*
 * Tutorial unit without steps; its process ends at once.
 */
using System.Collections;

public class TeachUnit_Empty : TeachUnit
{
	protected override IEnumerator MainProcess()
	{
		yield break;
	}
}
