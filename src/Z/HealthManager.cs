/*
 * Connects the player's Health to game over. While enabled it listens to HealthChangeEvent, and at
 * zero or below it calls GameOver with Fail. ResetHealth restores full health and unpauses.
 */
using UnityEngine;

namespace Z
{
    public class HealthManager : MonoBehaviour
    {
        public GamePlayManager _GamePlayManager;
       public Health _PlayerHealth;

        void OnEnable()
        {
            _PlayerHealth.HealthChangeEvent += CheckPlayerHealth;
        }

        void OnDisable()
        {
            _PlayerHealth.HealthChangeEvent -= CheckPlayerHealth;
        }

        public void CheckPlayerHealth()
        {
            Debug.Log("Player Health Decreased: " + _PlayerHealth.getHealth());

            // Every later change at or below zero calls GameOver again.
            if(_PlayerHealth.getHealth() <= 0)
            {
                _GamePlayManager.GameOver(GameOverState.Fail);
            }
           

        }


        public void ResetHealth()
        {
            _PlayerHealth.ResetHealth();

            // The setter calls ResumeGame, which sets timeScale back to 1 and restarts the
            // countdown.
            _GamePlayManager.GameIsPased = false;
        }
    }
       
}
