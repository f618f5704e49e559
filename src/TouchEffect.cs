/*
 * Makes a particle effect follow the first touch. Start loads and instantiates a single prefab
 * copy with emission off, and Update moves it under the touch and switches emission on when the
 * touch begins and off when it ends.
 */
using UnityEngine;

public class TouchEffect : MonoBehaviour 
{
    private GameObject _prefab;
    private Camera _camera;

    private GameObject _particle;
    private ParticleSystem _particleSystem;

    void Start()
    {
        // If a spawned copy already exists, this component disables itself, leaving that copy to
        // the component that made it.
        if(GameObject.Find("TouchEffect(Clone)") != null)
        {
            this.enabled = false;
            return;
        }

        _camera = camera;
        _prefab = Resources.Load("Prefabs/TouchEffect") as GameObject;
        _particle = Instantiate(_prefab, Vector3.zero, Quaternion.identity) as GameObject;
        _particleSystem = _particle.GetComponent<ParticleSystem>();
        _particleSystem.enableEmission = false;
    }

    void Update()
    {
        if(Input.touchCount > 0)
        {
            Vector3 screenPosition = _camera.ScreenToWorldPoint(Input.GetTouch(0).position);
            // Only x and y follow the touch; z is pinned at -2000.
            _particle.transform.position = new Vector3(screenPosition.x, screenPosition.y, -2000f);

            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                _particleSystem.enableEmission = true;
            }

            // Moved or stationary phases leave emission as it was set.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                _particleSystem.enableEmission = false;
            }
        }
    }
}
