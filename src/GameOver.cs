/*
 * When the object tagged "Focker" hits this collider, wrecks it once, then after two seconds asks
 * GamePlay to show the fail panel.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
    [SerializeField]
    private GamePlay _localReference;


    private bool _messageStatus;


    void OnCollisionEnter(Collision _other)
    {
        if (_other.gameObject.tag == "Focker" && !_messageStatus)
        {
            _messageStatus = true;
            _other.gameObject.GetComponent<DestructionAttributes>().Destroy();
            Invoke("check", 2);
        }
    }

    void check()
    {
        _localReference.GameFailPanel();
    }
}
