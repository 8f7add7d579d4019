using UnityEngine;

/// <summary>
/// An ant crawling in a small circle on the hand for as long as this component is on it.
/// </summary>
public class AntMoveMent : MonoBehaviour
{
    public float speed = 0.5f;

    void Update()
    {
        transform.position += new Vector3(Mathf.Cos(Time.time * 2f), Mathf.Sin(Time.time * 2f), 0f) * speed * Time.deltaTime;
    }
}
