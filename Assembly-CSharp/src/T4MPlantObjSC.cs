/*
 * Empty component with no fields or behaviour of its own.
 */
using UnityEngine;

public class T4MPlantObjSC : MonoBehaviour 
{

}
