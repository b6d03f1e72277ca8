/*
 * Plays the lever-drop animation and its sound once. This happens at start when enabled in the
 * Inspector, or when a collider whose name contains "Body" or "Limo1" enters the trigger.
 */
using UnityEngine;

public class LoadingZone : MonoBehaviour
{
    [SerializeField]
    private Animation _animationComponent;

    [SerializeField]
    private bool _playOnStart;

    private bool _dropperStatus;


    [SerializeField]
    private AudioSource _localAudioSource;



    // Use this for initialization
    void Start ()
    {
	
	    if(_playOnStart)
        {
            dropLever();
        }

    }


    void OnTriggerEnter(Collider _other)
    {
        print(_other.gameObject.name);
        if (_other.gameObject.name.Contains("Body") || _other.gameObject.name.Contains("Limo1"))
        {
            if (!_dropperStatus)
            {
                dropLever();
            }
        }
    }

    // drop lever 
    void dropLever()
    {
        _animationComponent.Play("Drop-Lever");
        _localAudioSource.Play();
        // Stop is scheduled after one clip length, so a looping source still plays the clip only
        // once.
        Invoke("stopAudio", _localAudioSource.clip.length);

        _dropperStatus = true;
    }



    void stopAudio()
    {
        _localAudioSource.Stop();
    }
}
