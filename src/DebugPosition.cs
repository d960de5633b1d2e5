using UnityEngine;

public class DebugPosition : MonoBehaviour
{
    public bool isOn = true;

    public Vector3 pos;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!this.isOn)
        {
            return;
        }
        // Copies the world position into pos every frame while isOn is set.
        this.pos = this.transform.position;
    }
}
