/*
 * Rolls the object with torque from horizontal input and, when W is pressed while it is touching
 * something, sets its upward velocity to jumpHeight.
 */
using System;
using UnityEngine;

[Serializable]
public class Sphere_move : MonoBehaviour
{
    public Sphere_move()
    {
        this.rotationSpeed = 100;
        this.jumpHeight = 8;
    }
    public virtual void Update()
    {
        float rotation = Input.GetAxis("Horizontal") * this.rotationSpeed;
        // Scaling by frame time keeps the roll rate steady: full right input at 0.02 s per frame
        // gives 1 * 100 * 0.02 = 2.
        rotation *= Time.deltaTime;
        this.rigidbody.AddRelativeTorque(Vector3.back * rotation);
        if (Input.GetKeyDown(KeyCode.W) && !this.isFalling)
        {
            Vector3 velocity = this.rigidbody.velocity;
            velocity.y = this.jumpHeight;
            this.rigidbody.velocity = velocity;
        }
        // Set every frame, so a jump is allowed only if OnCollisionStay cleared the flag since the
        // last Update.
        this.isFalling = true;
    }
    public virtual void OnCollisionStay()
    {
        this.isFalling = false;
    }

    public int rotationSpeed;
    public int jumpHeight;
    private bool isFalling;
}
