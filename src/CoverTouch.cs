/*
 * Removes a cover when tapped: a left click whose ray hits this object's own collider plays its
 * clip and destroys it.
 */
using UnityEngine;

public class CoverTouch : MonoBehaviour {
	RaycastHit hitInfo;
	// Update is called once per frame
    #region Unity Event Functions
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            collider.Raycast(ray, out hitInfo, 250);
            if (hitInfo.transform != null)
            {
                // PlayClipAtPoint uses a temporary source, so the sound outlives the Destroy
                // below.
                AudioSource.PlayClipAtPoint(audio.clip, transform.position);
                Destroy(gameObject);
            }
        }
    }
    #endregion
}
