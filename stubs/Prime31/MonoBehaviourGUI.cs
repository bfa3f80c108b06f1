// Stand-in for Prime31's MonoBehaviourGUI (the base of its demo GUI scripts), written for this project:
// the project's empty StoreKitGUIManager derives from it and no StoreKit member is called, so no
// purchase API is written (nothing can be bought or unlocked through it).
using UnityEngine;

namespace Prime31
{
    public class MonoBehaviourGUI : MonoBehaviour
    {
    }
}
