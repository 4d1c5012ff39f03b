using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.CompilerServices;

/// <summary>
/// Moves a traffic car straight ahead along its own local forward axis at a constant rate each
/// frame.
/// </summary>
public class Car2MoverScript : MonoBehaviour
{

    public float movingSpeed;
    private Vector3 right;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
    }


}
