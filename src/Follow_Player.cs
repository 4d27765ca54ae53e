/*
 * Handles an AI character catching the player. It retargets the AI onto the player and slows it,
 * then runs a fail sequence: mouse look freezes, the heartbeat effect stops, a fail sound plays,
 * the music is lowered and the camera turns toward the catcher. Three seconds later the game ends
 * as failed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Z;

public class Follow_Player : MonoBehaviour
{
    public GamePlayManager _GPM;
    public Transform _Player_transform;

    public Camera _MainCamera;
    public FPH_Player_MouseRotator[] _FPH_Player_MouseRotator;
    

    [HideInInspector]
    public AICharacterControl _AICharacterControl;
    [HideInInspector]
    public UnityEngine.AI.NavMeshAgent agent;




    public AudioClip _SoundWhenLevelFail;

    // Start is called before the first frame update
    void Start()
    {
        _AICharacterControl = GetComponent<AICharacterControl>();

        // An agent assigned in advance is kept; otherwise the one from AICharacterControl is
        // taken.
        if (agent == null)
        {
            agent = _AICharacterControl.GetNavMeshAgent();
        }
         
    }
    /// <param name="_PT">You can Use 'Other' form 'OnTriggerEnter(Collider other)'</param>
    public void CatchPlayer(GameObject _PT)
    {
        _AICharacterControl.SetTarget(_Player_transform);

        agent.speed = 0.8f;

        StartCoroutine(Wait_Sec());
    }

    IEnumerator Wait_Sec()
    {

        foreach (FPH_Player_MouseRotator _item in _FPH_Player_MouseRotator)
        {
            _item.enabled = false;
        }
        FindObjectOfType<IncreasePitchHeartbeat>().enabled = false;
        print("Level Fails ");
        Singleton<ZAudioManager>.Instance.PlaySound(_SoundWhenLevelFail);
        Singleton<ZAudioManager>.Instance.MusicVolume = 0.1f;
        _MainCamera.transform.LookAt(this.gameObject.transform.position);
        // This gives three seconds of the fail sound and the camera view before GameOver is
        // called.
        yield return new WaitForSeconds(3f);
        _GPM.GameOver(GameOverState.Fail);
    }
}
