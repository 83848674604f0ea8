/*
 * Queues each direct child of the container for destruction; removal comes later.
 */
using UnityEngine;

public partial class statistikScript : MonoBehaviour
{
    public virtual void RemoveAllChilds(GameObject container)
    {
        foreach (Transform child in container.transform)
            Object.Destroy(child.gameObject);
    }
}
