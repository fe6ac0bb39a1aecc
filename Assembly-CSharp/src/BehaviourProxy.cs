/*
 * Abstract base that holds only the GameCha it acts for.
 */
using UnityEngine;

public abstract class BehaviourProxy
{
    public GameCha ProxyCha;
}
