using UnityEngine;

/// <summary>
/// Bobs vertically around the starting height and copies the parent's x and z, so it needs a
/// parent.
/// </summary>
public class MeshFloat : MonoBehaviour
{
    const float Height = 0.02f;
    const float Speed = 5;

    Transform m_MeshTransform;
    Vector3 m_Position;

    float m_ActiveTime;

    float yOffset;

    void Start()
    {
        m_MeshTransform = transform;
        yOffset = m_MeshTransform.position.y;
    }

    void Update()
    {
	    m_ActiveTime += Time.deltaTime;

        //the mesh starts just below the floor to give illusion of satellite rising through the floor
        if (m_ActiveTime > 2f)
        {
            // Starts after 2 s and moves ±0.02 with a period of 2π/5 ≈ 1.26 s.
            m_Position.y = yOffset + Mathf.Sin(m_ActiveTime * Speed) * Height;

            m_Position.x = m_MeshTransform.parent.transform.position.x;
            m_Position.z = m_MeshTransform.parent.transform.position.z;

            m_MeshTransform.position = m_Position;
        }
    }
}
