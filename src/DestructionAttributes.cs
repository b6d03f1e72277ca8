/*
 * Turns an aeroplane into a wreck the first time Destroy is called. It disables flight control,
 * propeller animators and engine audio, paints its renderers black, and plays an explosion effect
 * and sound.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

public class DestructionAttributes : MonoBehaviour
{
    [SerializeField]
    private MeshRenderer[] _localMeshRenderer;

    [SerializeField]
    private AeroplaneController _controller;


    [SerializeField]
    private ParticleSystem _localParticleSystem;

    [SerializeField]
    private AudioClip _localAudioClip;

    private AudioSource _localAudioSource;

    private bool _destructionStatus;



    // Use this for initialization
    void Start () {

        // This added source is kept apart so that Destroy can silence every other AudioSource and
        // still play the explosion clip on this one.
        _localAudioSource = gameObject.AddComponent<AudioSource>();
    }
	
	// Wrecks the plane once: stops control, propellers and engine sound, blackens it and plays the explosion
	public void Destroy()
    {
        // Later calls return here, so the effect and sound play only once.
        if (_destructionStatus)
        {
            return;
        }

        _controller.enabled = false;

        AeroplanePropellerAnimator[] propellers = gameObject.GetComponents<AeroplanePropellerAnimator>();
        foreach (AeroplanePropellerAnimator propeller in propellers)
        {
            propeller.enabled = false;
        }

        AudioSource[] sources = gameObject.GetComponents<AudioSource>();
        foreach (AudioSource source in sources)
        {
            if(source != _localAudioSource)
            source.enabled = false;
        }

        for (int i = 0; i < _localMeshRenderer.Length; i++)
        {
            // Only the first material of each renderer is blackened.
            _localMeshRenderer[i].materials[0].color = Color.black;
        }

        _localParticleSystem.Play(true);

        _localAudioSource.PlayOneShot(_localAudioClip);

        _destructionStatus = true;
    }
}
