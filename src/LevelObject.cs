/*
 * Marks one objective and reports its events through static events, each carrying this object's
 * GameObject. TriggerEnter raises Objective_triggered, and ObjectiveCompleted raises
 * Objective_Complete, which Level listens to and reads destroyOnAchievement from.
 */
using UnityEngine;
using System;

public class LevelObject : MonoBehaviour {

	public bool isLastObjective ;
	public bool destroyOnAchievement=true;

	public string ObjectiveText="test objective text";

	public static event Action<GameObject>  Objective_triggered ;

	public static event Action<GameObject> Objective_Complete ;

	void Start()
	{
		Debug.Log ("LevelObject Start() called");
	}

    /// <summary>
    /// The event sends this component's own GameObject, not the argument.
    /// </summary>
    public void TriggerEnter(GameObject thisObject)
    {

        if (Objective_triggered != null)
        {
            Objective_triggered.Invoke(this.gameObject);
        }
    }
	public void ObjectiveCompleted()
	{
		Debug.Log ("LevelObject --> ObjectiveCompleted()");

		if (Objective_Complete != null) {
			Objective_Complete.Invoke(this.gameObject);
				}

		}

		}
