/*
 * Holds the current health points, which start at _healthPoint on Start. HealthChangeEvent is
 * raised after every change or reset. Values are not clamped, so health can drop below zero or
 * rise above the total. Z.HealthManager listens to the event to end the game.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	[SerializeField] private float _currentPoint;
	[SerializeField] private float _healthPoint=1f;
    [SerializeField]
    private float _DecreaseHelathPoints = 5f;
 
    /// <summary>
    /// Raised after the value changes, so handlers see the new value through getHealth.
    /// </summary>
    public event System.Action HealthChangeEvent;   

    void Start () {
		_currentPoint = _healthPoint;
	}
	



    public void DecreaseHealth()
    {
        _currentPoint = _currentPoint - _DecreaseHelathPoints;
        if(HealthChangeEvent != null) HealthChangeEvent();
    }
    public void DecreaseHealth(float m_healthToDecrease)
    {
        _currentPoint = _currentPoint - m_healthToDecrease;
        if (HealthChangeEvent != null) HealthChangeEvent();
    }

    public void increaseDefaulatHealth()
    {
        _currentPoint = _currentPoint + _DecreaseHelathPoints;
        if( HealthChangeEvent != null) HealthChangeEvent();
    }

    public void increaseHealth(float m_healthToIncrease)
    {
        _currentPoint = _currentPoint + m_healthToIncrease;
        if (HealthChangeEvent != null) HealthChangeEvent();
    }


    public float getHealth()
    {
        return _currentPoint;
    }

    public float getTotalHealth()
    {
        return _healthPoint;

    }

    public void ResetHealth()
    {
        _currentPoint = _healthPoint;
        if (HealthChangeEvent != null) HealthChangeEvent();
    }
}
