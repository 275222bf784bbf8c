/*
 * Moves a 2D ship: Update reads input into dir and rotationAng, and FixedUpdate applies them to
 * the Rigidbody2D as velocity and rotation.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class SpaceshipController : MonoBehaviour
{
    Rigidbody2D rb;
    Vector2 dir;
    float rotationAng;
    public float moveSpeed = 10;
    public Vector3 rotationSpeed = new Vector3(0, 0, 10);


    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Start()
    {
    }

    void Update()
    {
        ProcessInputs();
        Shoot();
    }

    private void FixedUpdate()
    {
        Move();
        Rotate();
    }

    void ProcessInputs()
    {
        float hor = Input.GetAxisRaw("Horizontal");
        float ver = Input.GetAxisRaw("Vertical");
        rotationAng = Input.GetAxisRaw("Rotate");


        Vector2 directionHorizontal = hor * transform.right;
        Vector2 directionVertical = ver * transform.up;
        // Normalizing keeps diagonal speed equal to straight speed; with no input, dir is zero and
        // the ship stops.
        dir = (directionHorizontal + directionVertical).normalized;
    }

    void Move()
    {
        // Velocity is replaced, not added, so no momentum carries over.
        rb.velocity = new Vector2(dir.x * moveSpeed, dir.y * moveSpeed);
    }

    void Rotate()
    {
        Quaternion deltaRotation = Quaternion.Euler(rotationAng * rotationSpeed);
        Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, rb.rotation));
        // With full input and rotationSpeed z at 10, the ship turns 10 degrees per physics step.
        rb.MoveRotation(rotation * deltaRotation);
    }

    void Shoot()
    {
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log("Disparado");
        }
    }
}
