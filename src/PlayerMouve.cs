/*
 * Moves the object on the XZ plane from the Horizontal and Vertical input axes at speed units per
 * second and turns it to face its movement.
 */
using UnityEngine;

public class PlayerMouve : MonoBehaviour
{
    public float speed;
    public float rotationSpeed;
    void Update()
    {
        float x = Input.GetAxis("Horizontal");
        float y = Input.GetAxis("Vertical");
        Vector3 direction = new Vector3(x, 0.0f, y);
        // Normalizing keeps diagonal input such as (1, 0, 1) from moving about 1.41 times faster
        // than straight input.
        direction.Normalize();
        transform.Translate(direction * speed * Time.deltaTime, Space.World);
        // The zero check keeps the last facing when there is no input.
        if (direction != Vector3.zero)
        {
            transform.forward = direction;
        }
    }
}
