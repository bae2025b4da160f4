using UnityEngine;

/// <summary>
/// Holds the fire-once flag that subclasses set; a Role leaving resets it so the trigger can fire
/// again.
/// </summary>
public class TriggerBase : MonoBehaviour
{
    protected bool IsTrigger;

    protected virtual void OnTriggerExit(Collider other)
    {
        Role role = other.gameObject.GetComponent<Role>();
        if (role == null) return;
        IsTrigger = false;
    }
}
