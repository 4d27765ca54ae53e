/*
 * Each frame sets the background audio source's pitch and volume from PointToPointDistance.IsNear:
 * pitch 1.7 at full volume when near, otherwise pitch 1 at volume 0.6.
 */
using UnityEngine;

[RequireComponent(typeof(PointToPointDistance))]
public class IncreasePitchHeartbeat : MonoBehaviour {

	//Private
	PointToPointDistance _Distance;
    AudioSource _HeartBeatAS;

	// Use this for initialization
	void Start ()
    {
        _Distance = GetComponent<PointToPointDistance>();
    }
	
	// Update is called once per frame
	void Update ()
	{
        // The source is fetched lazily, and adjustment begins on the frame after it is found
        // non-null.
        if (_HeartBeatAS == null)
        {
            _HeartBeatAS = Singleton<Z.ZAudioManager>.Instance.Get_backgroundSource();
        }
       else
        {
            IncreasePitch();
        }
	}

    void IncreasePitch()
    {
        if (_Distance.IsNear)
        {
            _HeartBeatAS.pitch = 1.7f;
            _HeartBeatAS.volume = 1;
        }
        else if (!_Distance.IsNear)
        {

            _HeartBeatAS.pitch = 1f;
            _HeartBeatAS.volume = 0.6f;
        }
    }
}
