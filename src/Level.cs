/*
 * Gathers the level's child objects as objectives and listens to LevelObject.Objective_Complete
 * while enabled. The callback and levelCompleted are virtual so that subclasses can extend them.
 * levelCompleted reports this level's GameObject through a static event.
 */
using UnityEngine;
using System;

public class Level : MonoBehaviour {

	public GameObject[] objectives;
	public  static event Action<GameObject> levelCompletedEvent;


	protected virtual void Start () {
		Debug.Log ("Level--> Start ()");
		initialize();
	}

	void OnEnable()
    {
			// The event is static, so this hears completions from every LevelObject, not just its
			// own children. It only listens while enabled.
			LevelObject.Objective_Complete +=objectiveCallBack ;
    }

  

	void initialize()
    {
        Debug.Log("Levels Are being initilized");

        // Rebuilt from direct children only, in hierarchy order, replacing any array assigned in
        // the inspector.
        objectives = new GameObject[transform.childCount];

        for(int i = 0; i < transform.childCount; i++)
        {
            objectives[i] = transform.GetChild(i).gameObject;

        }
 
    }


	void Update () {


	}

	protected virtual void objectiveCallBack(GameObject obj)
	{
		Debug.Log ("Level--> objectiveCallBack ");
		LevelObject currentObjective= obj.GetComponent<LevelObject> ();

		if (currentObjective.destroyOnAchievement) {
			Debug.Log ("now Destroy the objective");
				}
		}

	protected virtual void levelCompleted()
	{
		if (levelCompletedEvent != null)
		{
			levelCompletedEvent.Invoke (this.gameObject);
		}
	}
	void OnDisable()
    {
		LevelObject.Objective_Complete -= objectiveCallBack;

    }

}
