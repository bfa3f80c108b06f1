using UnityEngine;
using Prime31;


public class StoreKitGUIManager : MonoBehaviourGUI
{
}
