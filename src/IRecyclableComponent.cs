using UnityEngine;

/// <summary>
/// Base of the components that outlive a use of their object (windows, labels that follow an
/// entity): when GResources takes the object back, each of them is told through OnRecycle, so
/// that it drops the state of that use.
/// </summary>
public abstract class IRecyclableComponent : MonoBehaviour
{
    public void Recycle()
    {
        OnRecycle();
    }

    protected virtual void OnRecycle()
    {
    }
}
