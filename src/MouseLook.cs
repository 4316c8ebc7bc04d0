using UnityEngine;

public class MouseLook : MonoBehaviour
{
    public float mouseSensitivity = 100f;

    public Transform playerBody;

    float xRotation = 0f;

    // Start is called before the first frame update
    void Start()
    {
        // Locks the cursor to the screen centre, which is also where the pickup and spawn rays
        // start.
        Cursor.lockState = CursorLockMode.Locked;
       
    }

    // Update is called once per frame
    void Update()
    {
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

        xRotation -= mouseY;
        // Limits pitch to straight up or straight down so the camera cannot flip over.
        xRotation = Mathf.Clamp(xRotation, -90.0f, 90f);

        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
        // Yaw turns the whole body, pitch only the camera, so movement follows horizontal view.
        playerBody.Rotate(Vector3.up * mouseX);
    }
}
