// Stands in for the scene file of the copy level (Copy.loadLevel), as Unity would load it: the
// level holds CityScene and FightScene (each keeps itself only where it belongs), the minimap
// camera, the city's NPCs and the field's layout. The field runs along z: the hero castle at the
// origin, the heroes' start and the towers before it, the enemies' start 40 units away, from where
// they walk two waypoints to the castle; the ground under it all (the terrain layer, 9) and the
// camera above it.
using UnityEngine;

public class CopyLevel : MonoBehaviour
{
    void Awake()
    {
        gameObject.SetActive(false);
        Child("MiniMap Camera", transform).AddComponent<Camera>();
        Camera.main.transform.position = new Vector3(0f, 20f, -10f);
        GameObject ground = Child("Ground", transform);
        ground.layer = 9;
        ground.transform.position = new Vector3(0f, -0.5f, 20f);
        ground.AddComponent<BoxCollider>().size = new Vector3(100f, 1f, 100f);
        // The city's NPCs, one of each kind in the NPC table, in a row, tappable on layer 14.
        int i = 0;
        foreach (NPCConfig npc in ConfigBase.GetConfigList<NPCConfig>().Values)
        {
            GameObject go = Child("NPC" + npc._id, transform);
            go.transform.position = new Vector3(3f * i++, 0f, 20f);
            go.AddComponent<BoxCollider>().size = new Vector3(2f, 3f, 2f);
            go.AddComponent<Animation>();
            go.AddComponent<GameNPC>().NPCId = npc._id;
        }
        foreach (System.Type t in new[] { typeof(CityScene), typeof(FightScene) })
        {
            CopyScene scene = (CopyScene)Host.AddSceneComponent(gameObject, t);
            // the camera keeps within a 100-unit box around the field
            scene.CameraRestriction.transform.localScale = Vector3.one * 100f;
            Place(scene.HeroesStartRegion.transform, new Vector3(0f, 0f, 6f), Vector3.forward);
            foreach (AreaProperties region in scene.EnemyStartRegions) Place(region.transform, new Vector3(0f, 0f, 40f), -Vector3.forward);
        }
        FightScene fight = GetComponent<FightScene>();
        Place(fight.HeroWizardPosition, new Vector3(0f, 0f, -2f), Vector3.forward);
        Place(fight.EnemyWizardPosition, new Vector3(0f, 0f, 44f), -Vector3.forward);
        for (i = 0; i < fight.HeroTowersPosition.Length; i++)
            Place(fight.HeroTowersPosition[i].transform, new Vector3(6f * i - 6f, 0f, 9f), Vector3.forward);
        fight.EnemyCastleObj.transform.position = new Vector3(0f, 0f, 46f);
        // a short copy's heroes meet each wave halfway
        foreach (Transform t in fight.ShortCopyPosition) t.position = new Vector3(0f, 0f, 25f);
        fight.EnemyWayPoints = new FightScene.EnemyWayPoint[fight.EnemyStartRegions.Length];
        for (i = 0; i < fight.EnemyWayPoints.Length; i++)
        {
            fight.EnemyWayPoints[i] = new FightScene.EnemyWayPoint { Point = new[] {
                Child("WayPoint" + i + "a", transform).transform, Child("WayPoint" + i + "b", transform).transform } };
            fight.EnemyWayPoints[i].Point[0].position = new Vector3(0f, 0f, 25f);
            fight.EnemyWayPoints[i].Point[1].position = new Vector3(0f, 0f, 10f);
        }
        gameObject.SetActive(true);
    }

    static GameObject Child(string _name, Transform _parent)
    {
        GameObject go = new GameObject(_name);
        go.transform.parent = _parent;
        return go;
    }

    static void Place(Transform _t, Vector3 _position, Vector3 _forward)
    {
        _t.position = _position;
        _t.forward = _forward;
    }
}
