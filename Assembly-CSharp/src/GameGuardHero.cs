/*
 * Adds no members, so it acts exactly as its base class GameHero.
 */
using UnityEngine;

public class GameGuardHero : GameHero
{
}
