/// <summary>
/// Captures the parent's local rotation in Start and reapplies it as world rotation each frame, so
/// the object does not turn with its parent.
/// </summary>
public class UIDirectionControl : UnityEngine.MonoBehaviour
{
    public bool m_UseRelativeRotation = true;

    private UnityEngine.Quaternion m_RelativeRotation;

    private void Start()
    {
        m_RelativeRotation = transform.parent.localRotation;
    }

    private void Update()
    {
        if (m_UseRelativeRotation)
        {
            transform.rotation = m_RelativeRotation;
        }
    }
}
