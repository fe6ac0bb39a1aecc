// Stands in for the scene files of the arena and duel levels, as Unity would load them: the level's
// scene (ArenaScene or DuelScene), the minimap camera and the field: the challengers start at z 6
// facing the defenders, who stand 16 units further on.
using UnityEngine;

public class ArenaLevel : MonoBehaviour
{
    void Awake()
    {
        gameObject.SetActive(false);
        new GameObject("MiniMap Camera").AddComponent<Camera>().transform.parent = transform;
        CopyScene scene = (CopyScene)Host.AddSceneComponent(gameObject, name == "DuelLevel" ? typeof(DuelScene) : typeof(ArenaScene));
        scene.CameraRestriction.transform.localScale = Vector3.one * 100f;
        scene.HeroesStartRegion.transform.position = new Vector3(0f, 0f, 6f);
        scene.HeroesStartRegion.transform.forward = Vector3.forward;
        foreach (AreaProperties region in scene.EnemyStartRegions)
        {
            region.transform.position = new Vector3(0f, 0f, 22f);
            region.transform.forward = -Vector3.forward;
        }
        gameObject.SetActive(true);
    }
}
