// Stands in for the scene file of the smith's window (GUISmith), as Unity would load it: the
// window's embed slots are the equipment's slot and its two skill slots.
using System.Linq;
using UnityEngine;
using ZALROVIA.GUI;

public class SmithLevel : MonoBehaviour
{
    void Awake()
    {
        gameObject.SetActive(false);
        GUISmith smith = (GUISmith)Host.AddSceneComponent(gameObject, typeof(GUISmith));
        foreach (PackageItemSlot slot in smith.EmbedItemSlots.Skip(3))
        {
            slot.gameObject.SetActive(false);
            Destroy(slot.gameObject);
        }
        smith.EmbedItemSlots = smith.EmbedItemSlots.Take(3).ToArray();
        gameObject.SetActive(true);
    }
}
