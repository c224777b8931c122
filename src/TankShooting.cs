/// <summary>
/// Holds the Inspector settings for firing shells: the shell body, fire point, aim slider, shooting
/// audio and a launch-force range. Update and Fire have empty bodies.
/// </summary>
public class TankShooting : UnityEngine.MonoBehaviour
{
    public int m_PlayerNumber = 1;
    public UnityEngine.Rigidbody m_Shell;
    public UnityEngine.Transform m_FireTransform;
    public UnityEngine.UI.Slider m_AimSlider;
    public UnityEngine.AudioSource m_ShootingAudio;
    public UnityEngine.AudioClip m_ChargingClip;
    public UnityEngine.AudioClip m_FireClip;
    public float m_MinLaunchForce = 15f;
    public float m_MaxLaunchForce = 30f;
    public float m_MaxChargeTime = 0.75f;

    private void Update()
    {
    }


    private void Fire()
    { 

    }
}
