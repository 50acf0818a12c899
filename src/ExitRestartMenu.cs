/*
 * Clicking this object's collider plays its sound, fires the animator's CloseRestart trigger and
 * shows the banner.
 */
using UnityEngine;

public class ExitRestartMenu : MonoBehaviour {

	public Animator anim;

	private void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        anim.SetTrigger("CloseRestart");
        PluginInitializer.banner.Show();
    }
}
