/// <summary>
/// Drives a tank every frame from the VerticalUI and HorizontalUI input axes, moving and turning
/// its transform directly and playing engine and shell-explosion sounds. Update calls EngineAudio
/// and then Move. Awake caches the Rigidbody that OnDisable later makes kinematic. Start builds the
/// per-player axis names, sets the audio volumes and preloads the clips.
/// </summary>
public class TankMovement : UnityEngine.MonoBehaviour
{
    public int m_PlayerNumber = 1;
    public UnityEngine.Transform zidan;
    private bool zidan_flag;
    public float m_Speed = 10.0f;
    public float m_TurnSpeed = 50.0f;
    public UnityEngine.AudioSource m_MovementAudio;
    public UnityEngine.AudioClip m_EngineIdling;
    public UnityEngine.AudioClip m_EngineDriving;
    public UnityEngine.AudioSource m_ShellExplosionAudio;
    public UnityEngine.AudioClip m_ShellExplosion;
    public float m_PitchRange = 0.2f;

    private string m_MovementAxisName;
    private string m_TurnAxisName;
    private UnityEngine.Rigidbody m_Rigidbody;
    /// <summary>
    /// Pitch of the movement AudioSource, read once in Start.
    /// </summary>
    private float m_OriginalPitch;

    private void Awake()
    {
        m_Rigidbody = GetComponent<UnityEngine.Rigidbody>();
    }

    private void OnDisable()
    {
        // A kinematic body is no longer moved by physics, so the tank stays put while disabled.
        // This relies on Awake having already cached m_Rigidbody.
        m_Rigidbody.isKinematic = true;
    }

    private void Start()
    {
        m_MovementAxisName = "Vertical" + m_PlayerNumber;
        m_TurnAxisName = "Horizontal" + m_PlayerNumber;
        m_OriginalPitch = m_MovementAudio.pitch;
        m_MovementAudio.volume = 0.1f;
        m_ShellExplosionAudio.volume = 1;
        // Loading the clip data here means it is not loaded on the first Play.
        m_EngineIdling.LoadAudioData();
        m_EngineDriving.LoadAudioData();
        m_ShellExplosion.LoadAudioData();
        m_ShellExplosion.LoadAudioData();
        Awake();
    }

    private void Update()
    {
        EngineAudio();
        Move();
    }

    private void EngineAudio()
    {
        // Any nonzero forward or back input counts as driving. The driving clip is set and played
        // only when the source is not already playing; otherwise it is unpaused. With no input,
        // the engine sound is paused.
        if (UnityEngine.Input.GetAxis("VerticalUI") != 0 && !m_MovementAudio.isPlaying)
        {
            m_MovementAudio.clip = m_EngineDriving;
            m_MovementAudio.Play();
        }
        else if (UnityEngine.Input.GetAxis("VerticalUI") != 0)
        {
            m_MovementAudio.UnPause();
        }
        else
        {
            m_MovementAudio.Pause();
        }

        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Space) && !zidan_flag)
        {
            // Checking isPlaying stops held Space from restarting the explosion, so the next one
            // starts only after the previous one ends.
            if (!m_ShellExplosionAudio.isPlaying)
            {
                m_ShellExplosionAudio.clip = m_ShellExplosion;
                m_ShellExplosionAudio.Play();
            }
        }
    }


    private void FixedUpdate()
    {
    }

    private void Move()
    {
        // When reversing, the turn input is negated, so the same HorizontalUI input turns the tank
        // the other way while it backs up.
        if (UnityEngine.Input.GetAxis("VerticalUI") < 0)
        {
            // Translate moves in local space, so motion follows the tank's facing. For example,
            // VerticalUI -1, m_Speed 10 and a 0.02 s frame move it 0.2 units backward.
            transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Input.GetAxis("VerticalUI") * m_Speed * UnityEngine.Time.deltaTime);
            transform.Rotate(new UnityEngine.Vector3(0, -1 * UnityEngine.Input.GetAxis("HorizontalUI") * m_TurnSpeed * UnityEngine.Time.deltaTime, 0));
        }
        else
        {
            transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Input.GetAxis("VerticalUI") * m_Speed * UnityEngine.Time.deltaTime);
            // With m_TurnSpeed 50, full right input turns the tank about 50 degrees per second
            // around Y.
            transform.Rotate(new UnityEngine.Vector3(0, 1 * UnityEngine.Input.GetAxis("HorizontalUI") * m_TurnSpeed * UnityEngine.Time.deltaTime, 0));
        }


    }


    private void Turn()
    {

    }
}
