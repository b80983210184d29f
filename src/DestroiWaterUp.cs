/*
 * Hides its object a while after DieGameObject: that call starts a LifeTime countdown, and Update
 * deactivates the object when the countdown ends.
 */
using UnityEngine;

public class DestroiWaterUp : MonoBehaviour
{
    public float LifeTime = 0.1f;
    private float timeLeft;

    public void DieGameObject()
    {
        timeLeft = LifeTime;
    }
    private void Update()
    {
        if (timeLeft > 0)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
